// Stand-in for the control suite's look-up editor settings base (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
	public class LookUpEditSettingsBase : BaseEditSettings {
		public object GetItemFromValue(object value) { return default; }
	}
}
