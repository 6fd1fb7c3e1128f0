// Stand-in for the control suite's popup (absent framework).
namespace DevExpress.Garsator.Editors {
    public class PopupBase : System.Windows.Controls.Primitives.Popup {
    }
}
