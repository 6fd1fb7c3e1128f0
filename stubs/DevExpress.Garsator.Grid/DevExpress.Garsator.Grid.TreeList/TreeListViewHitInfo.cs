// Stand-in for the control suite's tree list hit test result (absent framework).
namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListViewHitInfo {
        public int RowHandle { get; }
        public TreeListViewHitTest HitTest { get; }
    }
}
