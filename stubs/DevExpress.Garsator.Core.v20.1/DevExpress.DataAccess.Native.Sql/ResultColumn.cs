// Stand-in for the control suite's query result column (absent framework).
namespace DevExpress.DataAccess.Native.Sql {
    public class ResultColumn {
        public System.Type PropertyType { get; set; }
        public string Name { get; set; }
    }
}
