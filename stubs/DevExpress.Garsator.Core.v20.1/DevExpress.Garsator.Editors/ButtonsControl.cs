// Stand-in for the control suite's editor buttons panel (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ButtonsControl : System.Windows.Controls.ItemsControl {
    }
}
