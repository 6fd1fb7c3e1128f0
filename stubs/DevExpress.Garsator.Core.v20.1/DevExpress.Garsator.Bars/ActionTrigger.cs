// Stand-in for the control suite's controller action trigger (absent framework).
namespace DevExpress.Garsator.Bars {
	public class ActionTrigger {
		public string EventName { get; set; }
		public bool ExecuteOnce { get; set; }
	}
}
