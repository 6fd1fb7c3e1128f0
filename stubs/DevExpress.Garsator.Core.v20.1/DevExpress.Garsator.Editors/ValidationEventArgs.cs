// Stand-in for the control suite's editor validation event data (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ValidationEventArgs : System.Windows.RoutedEventArgs {
    }
}
