// Stand-in for the control suite's editor validation event arguments (absent framework).
using System.Windows;
using DevExpress.XtraEditors.DXErrorProvider;
namespace DevExpress.Garsator.Editors {
    public class ValidationEventArgs : RoutedEventArgs {
        public object Value { get; set; }
        public bool IsValid { get; set; }
        public ErrorType ErrorType { get; set; }
        public object ErrorContent { get; set; }
    }
}
