// Stand-in for the control suite's spreadsheet document format (absent framework).
namespace DevExpress.DataAccess.Excel {
    public enum ExcelDocumentFormat {
        Xlsx
    }
}
