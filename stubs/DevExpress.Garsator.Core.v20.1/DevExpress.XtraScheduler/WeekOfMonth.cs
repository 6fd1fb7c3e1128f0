// Stand-in for the control suite's week of month (absent framework).
namespace DevExpress.XtraScheduler {
	public enum WeekOfMonth {
		First,
		Fourth,
		Last,
		None,
		Second,
		Third
	}
}
