// Stand-in for the control suite's typed style of WPF's button (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class ButtonStyle : TypedStyleBase {
    }
}
