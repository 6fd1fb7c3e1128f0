// Stand-in for the control suite's result table (absent framework).
namespace DevExpress.DataAccess.Native.Sql {
    public class ResultTable {
        public ResultTable() { }
        public ResultTable(object arg0, object arg1) { }
        public System.Collections.Generic.List<ResultColumn> Columns { get; set; }
    }
}
