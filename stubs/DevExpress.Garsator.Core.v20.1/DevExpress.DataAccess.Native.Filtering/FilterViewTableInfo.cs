// Stand-in for the control suite's filter view table info (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewTableInfo {
        public System.Collections.Generic.IEnumerable<FilterViewColumnInfo> Columns { get; set; }
        public string TableName { get; set; }
    }
}
