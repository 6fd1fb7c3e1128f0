// Stand-in for the control suite's typed trigger condition of its splash screen window (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class SplashScreenWindowTriggerExtension : TypedTriggerBaseExtension {
    }
}
