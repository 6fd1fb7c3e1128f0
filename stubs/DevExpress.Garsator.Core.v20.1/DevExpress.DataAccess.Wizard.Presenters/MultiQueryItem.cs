// Stand-in for the control suite's multi query item (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItem {
        public MultiQueryItem() { }
        public MultiQueryItem(string name, bool? selected, int id, int parentId, MultiQueryItemActions actions) { }
        public MultiQueryItemActions Actions { get; set; }
        public int Id { get; set; }
        public bool? Selected { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
    }
}
