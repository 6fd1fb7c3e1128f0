// Stand-in for the control suite's filter view table info (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewTableInfo {
        public bool Columns { get; set; }
        public object TableName { get; set; }
    }
}
