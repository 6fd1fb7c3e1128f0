// Stand-in for the control suite's typed style of WPF's panel (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class PanelStyle : TypedStyleBase {
    }
}
