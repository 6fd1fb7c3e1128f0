// Stand-in for the control suite's item combo box edit settings (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
	public class ItemComboBoxEditSettings {
	}
}
