// Stand-in for the control suite's bar item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItem : System.Windows.FrameworkContentElement {
        protected virtual void OnLoaded(object sender, System.Windows.RoutedEventArgs e) {
        }
        protected virtual void OnUnloaded(object sender, System.Windows.RoutedEventArgs e) {
        }
    }
}
