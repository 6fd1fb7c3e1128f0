// Stand-in for the control suite's pivot cache shared items (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotCacheSharedItems {
        public bool ContainsSemiMixedTypes { get; set; }
    }
}
