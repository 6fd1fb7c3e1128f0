// Stand-in for the scheduler's item combo box editor settings (absent framework).
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Scheduling.Editors {
	public class ItemComboBoxEditSettings : ComboBoxEditSettings {
	}
}
