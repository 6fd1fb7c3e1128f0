// Stand-in for the control suite's pivot grouping kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    [System.Flags]
    public enum PivotCacheGroupValuesBy {
        none
    }
}
