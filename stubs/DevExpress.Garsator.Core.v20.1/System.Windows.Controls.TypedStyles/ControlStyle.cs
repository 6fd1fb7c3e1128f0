// Stand-in for the control suite's typed style of WPF's control (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class ControlStyle : TypedStyleBase {
    }
}
