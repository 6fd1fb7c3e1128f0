// Stand-in for the control suite's spin editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public partial class SpinEdit : TextEdit {
    }
}
