// Stand-in for the control suite's result table (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class ResultTable {
        public ResultTable() { }
        public ResultTable(object arg0, object arg1) { }
    }
}
