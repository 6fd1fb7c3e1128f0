// Stand-in for the control suite's document format (absent framework).
namespace DevExpress.Spreadsheet {
    public enum DocumentFormat {
    }
}
