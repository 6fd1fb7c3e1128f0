// Stand-in for the control suite's multi query item (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItem {
        public MultiQueryItem() { }
        public MultiQueryItem(object arg0, object arg1, object arg2, object arg3, object arg4) { }
        public bool Actions { get; set; }
        public bool Id { get; set; }
        public bool Selected { get; set; }
        public object Name { get; set; }
        public int ParentId { get; set; }
    }
}
