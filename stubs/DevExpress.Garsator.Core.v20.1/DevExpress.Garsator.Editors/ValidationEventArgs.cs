// Stand-in for the control suite's editor validation event data (absent framework).
namespace DevExpress.Garsator.Editors {
    public class ValidationEventArgs : System.Windows.RoutedEventArgs {
        public bool IsValid { get; set; }
        public object Value { get; set; }
        public void SetError(string errorContent) {
        }
    }
}
