// Stand-in for the control suite's CSV value type detection mode (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public enum CsvValueTypeDetectMode {
    }
}
