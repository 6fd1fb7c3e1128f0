// Stand-in for the control suite's docking layout item base (absent framework).
namespace DevExpress.Garsator.Docking {
    public class BaseLayoutItem : System.Windows.Controls.ContentControl {
    }
}
