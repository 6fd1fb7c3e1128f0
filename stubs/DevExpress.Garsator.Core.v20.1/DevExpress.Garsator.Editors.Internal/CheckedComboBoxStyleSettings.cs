// Stand-in for the control suite's checked combo box style settings (absent framework).
namespace DevExpress.Garsator.Editors.Internal {
	public class CheckedComboBoxStyleSettings : DevExpress.Garsator.Editors.BaseEditStyleSettings {
	}
}
