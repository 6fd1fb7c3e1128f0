// Stand-in for the control suite's combo box edit (absent framework).
namespace DevExpress.Garsator.Editors {
	public class ComboBoxEdit {
	}
}
