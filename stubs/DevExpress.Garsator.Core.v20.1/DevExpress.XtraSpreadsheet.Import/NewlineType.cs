// Stand-in for the control suite's newline type (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public enum NewlineType {
    }
}
