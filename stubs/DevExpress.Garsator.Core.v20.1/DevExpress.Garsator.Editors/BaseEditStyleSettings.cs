// Stand-in for the control suite's editor style settings base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class BaseEditStyleSettings : System.Windows.DependencyObject {
    }
}
