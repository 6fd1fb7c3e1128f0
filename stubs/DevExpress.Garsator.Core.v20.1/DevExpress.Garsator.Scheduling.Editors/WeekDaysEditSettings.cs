// Stand-in for the scheduler's week days editor settings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Editors {
	public class WeekDaysEditSettings {
		public static void RegisterCustomEdit() { }
	}
}
