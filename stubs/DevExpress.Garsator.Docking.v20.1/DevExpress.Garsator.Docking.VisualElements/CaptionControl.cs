// Stand-in for the control suite's docking caption control (absent framework).
namespace DevExpress.Garsator.Docking.VisualElements {
    public class CaptionControl : System.Windows.Controls.Control {
    }
}
