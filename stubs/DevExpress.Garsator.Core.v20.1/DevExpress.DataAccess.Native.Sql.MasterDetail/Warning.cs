// Stand-in for the control suite's master-detail relation warning (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class Warning {
        public WarningCode Code { get; set; }
        public object DetailColumnName { get; set; }
        public object DetailColumnType { get; set; }
        public object DetailQueryName { get; set; }
        public object MasterColumnName { get; set; }
        public object MasterColumnType { get; set; }
        public object MasterQueryName { get; set; }
    }
}
