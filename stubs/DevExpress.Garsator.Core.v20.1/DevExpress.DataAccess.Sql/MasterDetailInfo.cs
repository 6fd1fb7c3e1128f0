// Stand-in for the control suite's master detail info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class MasterDetailInfo {
        public MasterDetailInfo() { }
        public MasterDetailInfo(object arg0, object arg1, object arg2, object arg3) { }
        public string DetailQueryName { get; set; }
        public RelationColumnInfoList KeyColumns { get; set; }
        public string MasterQueryName { get; set; }
        public string Name { get; set; }
    }
}
