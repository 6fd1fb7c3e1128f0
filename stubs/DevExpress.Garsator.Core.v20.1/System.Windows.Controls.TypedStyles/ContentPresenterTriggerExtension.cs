// Stand-in for the control suite's typed trigger condition of WPF's content presenter (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace System.Windows.Controls.TypedStyles {
    public class ContentPresenterTriggerExtension : TypedTriggerBaseExtension {
    }
}
