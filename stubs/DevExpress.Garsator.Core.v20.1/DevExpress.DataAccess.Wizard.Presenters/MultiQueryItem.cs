// Stand-in for the control suite's multi query item (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItem {
        public bool Actions { get; set; }
        public bool Id { get; set; }
        public bool Selected { get; set; }
        public object Name { get; set; }
        public object ParentId { get; set; }
    }
}
