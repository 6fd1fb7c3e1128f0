// Stand-in for the control suite's table style collection (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class TableStyleCollection {
        public event System.EventHandler CollectionChanged;
        public System.Collections.Generic.IList<string> GetExistingNonHiddenCustomTableStyleNames() { return default; }
        public System.Collections.Generic.IList<string> GetExistingNonHiddenCustomPivotStyleNames() { return default; }
    }
}
