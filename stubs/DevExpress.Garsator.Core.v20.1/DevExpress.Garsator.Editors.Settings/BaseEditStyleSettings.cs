// Stand-in for the control suite's base edit style settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
	public class BaseEditStyleSettings {
	}
}
