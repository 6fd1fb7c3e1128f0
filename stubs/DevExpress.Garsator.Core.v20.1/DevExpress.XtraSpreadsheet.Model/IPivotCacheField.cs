// Stand-in for the control suite's pivot cache field contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IPivotCacheField {
        PivotCacheSharedItems SharedItems { get; }
    }
}
