// Stand-in for the control suite's editor content host (absent framework).
namespace DevExpress.Garsator.Editors {
    public class EditorControl : System.Windows.Controls.ContentControl {
    }
}
