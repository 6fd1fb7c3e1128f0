// Stand-in for the control suite's CSV cell index strategy (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public enum CsvImportCellIndexStrategy {
    }
}
