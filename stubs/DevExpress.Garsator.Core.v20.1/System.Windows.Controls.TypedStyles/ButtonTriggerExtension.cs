// Stand-in for the control suite's typed trigger condition of WPF's button (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class ButtonTriggerExtension : TypedTriggerBaseExtension {
    }
}
