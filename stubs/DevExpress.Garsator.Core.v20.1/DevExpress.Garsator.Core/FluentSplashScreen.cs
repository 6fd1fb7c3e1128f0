// Stand-in for the control suite's fluent splash screen (absent framework), built on WPF's Window.
using System.Windows;
namespace DevExpress.Garsator.Core {
    public class FluentSplashScreen : Window {
    }
}
