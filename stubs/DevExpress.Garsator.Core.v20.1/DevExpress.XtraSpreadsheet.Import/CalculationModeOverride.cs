// Stand-in for the control suite's calculation mode override (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public enum CalculationModeOverride {
        NoOverride,
        None
    }
}
