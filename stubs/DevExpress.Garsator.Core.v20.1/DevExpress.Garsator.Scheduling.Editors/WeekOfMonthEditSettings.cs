// Stand-in for the scheduler's week of month editor settings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Editors {
	public class WeekOfMonthEditSettings {
		public static void RegisterCustomEdit() { }
	}
}
