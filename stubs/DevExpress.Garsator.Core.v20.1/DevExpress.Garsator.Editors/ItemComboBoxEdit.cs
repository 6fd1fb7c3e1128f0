// Stand-in for the control suite's item combo box edit (absent framework).
namespace DevExpress.Garsator.Editors {
	public class ItemComboBoxEdit {
	}
}
