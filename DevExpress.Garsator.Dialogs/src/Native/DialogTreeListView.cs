/*
 * Tree list view for dialogs whose behavior skips automatic column scrolling and which can scroll
 * the focused node into view by its depth or drop its data source.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Grid;
    using DevExpress.Garsator.Grid.Native;
    public class DialogTreeListView : TreeListView {
        public void MakeFocusedNodeVisible() {
            if(FocusedNode == null)
                return;
            // The offset is the node depth times the indent, so level 3 with a RowIndent of 20
            // scrolls to 60.
            GridControlHelper.SetHorizontalOffsetForce(this, FocusedNode.Level * RowIndent);
        }
        public void ClearDataProviderSource() {
            DataProviderBase.DataSource = null;
        }
        protected override DataViewBehavior CreateViewBehavior() {
            return new DialogViewBehavior(this);
        }
    }
    public class DialogViewBehavior : TreeListViewBehavior {
        public DialogViewBehavior(TreeListView view) : base(view) { }
        public override void MakeColumnVisible(BaseColumn column) {
            // do nothing
        }
    }
}
