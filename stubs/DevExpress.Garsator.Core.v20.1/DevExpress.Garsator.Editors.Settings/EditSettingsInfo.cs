// Stand-in for the control suite's editor settings wrapper (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
	public class EditSettingsInfo {
		public static EditSettingsInfo CreateUserDefined(BaseEditSettings editSettings) { return default; }
	}
}
