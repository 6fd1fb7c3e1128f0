// Stand-in for the control suite's week days (absent framework).
namespace DevExpress.XtraScheduler {
	public enum WeekDays {
		EveryDay,
		Friday,
		Monday,
		Saturday,
		Sunday,
		Thursday,
		Tuesday,
		Wednesday,
		WeekendDays,
		WorkDays
	}
}
