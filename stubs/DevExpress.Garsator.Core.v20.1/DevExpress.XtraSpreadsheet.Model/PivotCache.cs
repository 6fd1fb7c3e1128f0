// Stand-in for the control suite's pivot cache model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotCache {
        public System.Collections.Generic.IList<IPivotCacheField> CacheFields { get; set; }
    }
}
