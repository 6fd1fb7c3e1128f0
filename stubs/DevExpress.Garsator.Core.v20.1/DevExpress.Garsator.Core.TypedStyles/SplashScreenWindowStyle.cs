// Stand-in for the control suite's typed style of its splash screen window (absent framework).
using DevExpress.Garsator.TypedStyles;
namespace DevExpress.Garsator.Core.TypedStyles {
    public class SplashScreenWindowStyle : TypedStyleBase {
    }
}
