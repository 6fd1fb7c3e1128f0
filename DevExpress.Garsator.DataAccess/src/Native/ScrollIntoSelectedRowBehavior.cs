/*
 * Keeps a tree list's single selected row in view: each time the selection changes, the view
 * scrolls to that row.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System.Linq;
    using DevExpress.Mvvm.Native;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Garsator.Grid;
    using DevExpress.Garsator.Grid.TreeList;
    public class ScrollIntoSelectedRowBehavior : Behavior<TreeListControl> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.SelectionChanged += OnSelectionChanged;
        }
        void OnSelectionChanged(object sender, TreeListSelectionChangedEventArgs e) {
            var selectedHandles = AssociatedObject.GetSelectedRowHandles();
            // Scrolling happens only when exactly one row is selected. With no selection or
            // several selected rows, the view stays where it is.
            if(selectedHandles.IsSingle())
                AssociatedObject.View.ScrollIntoView(selectedHandles.First());
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.SelectionChanged -= OnSelectionChanged;
        }
    }
}
