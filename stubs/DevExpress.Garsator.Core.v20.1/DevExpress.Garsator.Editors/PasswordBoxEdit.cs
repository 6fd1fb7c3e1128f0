// Stand-in for the control suite's password editor (absent framework).
namespace DevExpress.Garsator.Editors {
    public partial class PasswordBoxEdit : TextEdit {
    }
}
