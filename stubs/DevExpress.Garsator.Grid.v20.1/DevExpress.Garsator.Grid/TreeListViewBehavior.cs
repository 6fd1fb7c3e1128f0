// Stand-in for the control suite's tree list view behavior (absent framework).
namespace DevExpress.Garsator.Grid {
    public class TreeListViewBehavior : DataViewBehavior {
        public TreeListViewBehavior(TreeListView view) {
        }
        public virtual void MakeColumnVisible(BaseColumn column) {
        }
    }
}
