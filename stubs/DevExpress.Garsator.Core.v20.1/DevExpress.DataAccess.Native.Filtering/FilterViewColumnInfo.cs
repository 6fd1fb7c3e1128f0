// Stand-in for the control suite's filter view column info (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewColumnInfo {
        public string ColumnName { get; set; }
        public System.Type ColumnType { get; set; }
    }
}
