// Stand-in for the control suite's query table (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class Table {
        public string ActualName { get; set; }
    }
}
