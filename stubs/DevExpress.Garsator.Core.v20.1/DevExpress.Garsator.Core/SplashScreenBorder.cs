// Stand-in for the control suite's splash screen border (absent framework), built on WPF's Border.
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class SplashScreenBorder : Border {
    }
}
