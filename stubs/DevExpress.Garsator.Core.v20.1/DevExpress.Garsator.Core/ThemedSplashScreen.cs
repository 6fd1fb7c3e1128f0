// Stand-in for the control suite's themed splash screen (absent framework), built on WPF's Window.
using System.Windows;
namespace DevExpress.Garsator.Core {
    public class ThemedSplashScreen : Window {
    }
}
