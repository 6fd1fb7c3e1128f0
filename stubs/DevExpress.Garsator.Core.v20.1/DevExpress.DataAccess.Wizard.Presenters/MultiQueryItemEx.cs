// Stand-in for the control suite's multi query item ex (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItemEx {
        public object Id { get; set; }
        public object ItemType { get; set; }
        public int ParentId { get; set; }
    }
}
