// Stand-in for the control suite's spreadsheet source fill arguments (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ExcelDataSourceBeforeFillEventArgs : System.EventArgs {
        public string FileName { get; set; }
        public ExcelSourceOptionsBase SourceOptions { get; set; }
        public System.IO.Stream Stream { get; set; }
        public ExcelDocumentFormat StreamDocumentFormat { get; set; }
    }
}
