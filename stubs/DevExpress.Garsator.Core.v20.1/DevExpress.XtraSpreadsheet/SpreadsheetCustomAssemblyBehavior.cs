// Stand-in for the control suite's custom assembly loading behavior (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum SpreadsheetCustomAssemblyBehavior {
        Prompt
    }
}
