// Stand-in for the scheduler's month editor settings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Editors {
	public class MonthEditSettings {
		public static void RegisterCustomEdit() { }
	}
}
