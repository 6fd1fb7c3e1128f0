// Stand-in for the control suite's text change event data (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class TextChangedEventArgs : System.EventArgs {
        public TextChangedEventArgs(string text) {
        }
    }
}
