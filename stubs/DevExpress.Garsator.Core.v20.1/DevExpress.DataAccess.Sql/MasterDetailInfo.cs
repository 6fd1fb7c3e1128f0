// Stand-in for the control suite's master detail info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class MasterDetailInfo {
        public MasterDetailInfo() { }
        public MasterDetailInfo(object arg0, object arg1, object arg2, object arg3) { }
        public bool DetailQueryName { get; set; }
        public bool KeyColumns { get; set; }
        public bool MasterQueryName { get; set; }
        public object Name { get; set; }
    }
}
