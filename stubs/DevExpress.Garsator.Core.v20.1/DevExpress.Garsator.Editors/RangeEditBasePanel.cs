// Stand-in for the control suite's range editor panel (absent framework).
namespace DevExpress.Garsator.Editors {
    public class RangeEditBasePanel : System.Windows.Controls.Panel {
    }
}
