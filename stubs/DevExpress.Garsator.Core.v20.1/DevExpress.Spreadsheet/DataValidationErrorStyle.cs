// Stand-in for the control suite's data validation error style (absent framework).
namespace DevExpress.Spreadsheet {
    public enum DataValidationErrorStyle {
        Stop,
        Warning
    }
}
