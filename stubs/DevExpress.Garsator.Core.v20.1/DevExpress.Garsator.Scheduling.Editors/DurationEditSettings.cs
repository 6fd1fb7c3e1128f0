// Stand-in for the scheduler's duration editor settings, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Editors {
	public class DurationEditSettings {
		public static void RegisterCustomEdit() { }
	}
}
