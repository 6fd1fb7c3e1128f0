// Stand-in for the control suite's master-detail relation error (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class Error {
        public ErrorCode Code { get; set; }
        public string? ColumnName { get; set; }
        public object QueryName { get; set; }
    }
}
