// Stand-in for the control suite's super tip control (absent framework).
namespace DevExpress.Garsator.Core {
    public class SuperTipControl : System.Windows.Controls.Control {
        public SuperTipControl(SuperTip superTip) {
        }
    }
}
