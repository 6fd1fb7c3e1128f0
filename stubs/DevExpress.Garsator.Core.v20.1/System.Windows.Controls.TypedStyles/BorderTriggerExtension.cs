// Stand-in for the control suite's typed trigger condition of WPF's border (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class BorderTriggerExtension : TypedTriggerBaseExtension {
    }
}
