// Stand-in for the control suite's query result column (absent framework).
namespace DevExpress.DataAccess.Native.Sql {
    public class ResultColumn {
        public bool PropertyType { get; set; }
        public object Name { get; set; }
    }
}
