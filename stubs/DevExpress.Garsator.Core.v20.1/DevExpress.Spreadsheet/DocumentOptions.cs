// Stand-in for the control suite's workbook document options (absent framework).
namespace DevExpress.Spreadsheet {
    public class DocumentOptions {
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}
