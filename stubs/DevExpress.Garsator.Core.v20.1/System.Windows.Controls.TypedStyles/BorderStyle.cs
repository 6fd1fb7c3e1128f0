// Stand-in for the control suite's typed style of WPF's border (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class BorderStyle : TypedStyleBase {
    }
}
