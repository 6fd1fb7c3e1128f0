// Stand-in for the scheduler's item combo box editor (absent framework).
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Scheduling.Editors {
	public class ItemComboBoxEdit : ComboBoxEdit {
		protected virtual ItemObservableCollection CreateItemCollection() { return default; }
	}
}
