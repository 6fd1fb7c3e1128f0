// Stand-in for the control suite's combo box editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public partial class ComboBoxEdit : LookUpEditBase {
    }
}
