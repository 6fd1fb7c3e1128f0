// Stand-in for the control suite's editor settings base (absent framework).
namespace DevExpress.Garsator.Editors.Settings {
    public class BaseEditSettings : System.Windows.DependencyObject {
    }
}
