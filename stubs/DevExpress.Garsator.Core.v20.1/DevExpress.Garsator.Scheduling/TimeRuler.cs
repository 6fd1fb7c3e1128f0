// Stand-in for the scheduler's time ruler, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeRuler : SchedulerFrameworkComponent {
		public bool ShowMinutes { get; set; }
		public bool AlwaysShowTimeDesignator { get; set; }
	}
}
