// Stand-in for the control suite's text change handler (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
}
