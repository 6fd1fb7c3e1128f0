/*
 * Lays out diagram items generated from master-detail data. After each generation the zoom is
 * reset to 1, and on the first generation only the diagram origin is scrolled into the top-left
 * corner. Custom layout places each query container at the position and width stored in its
 * query's Meta. It then enables the container to write later bounds changes back to Meta.
 */
using System.Windows;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class MasterDetailEditorDiagramDataBindingBehavior : DiagramDataBindingBehavior {
        private bool scrollOnFirstTime;

        protected override void OnItemsGenerated(DiagramItemsGeneratedEventArgs e) {
            var offset = AssociatedObject.Controller.LayersHost.DiagramAreaOffset;
            base.OnItemsGenerated(e);
            AssociatedObject.ZoomFactor = 1;
            // The flag keeps later regenerations from jumping the scroll position back to the
            // origin.
            if(!scrollOnFirstTime) {
                //scroll to set (0,0) to top-left
                AssociatedObject.ScrollToPoint(new Point(0, 0), System.Windows.HorizontalAlignment.Left, System.Windows.VerticalAlignment.Top);
                scrollOnFirstTime = true;
            }
        }

        protected override void OnCustomLayoutItems(DiagramCustomLayoutItemsEventArgs e) {
            foreach(DiagramItem item in e.Items) {
                var container = item.DataContext as MasterDetailQuery;
                if(container != null) {
                    var queryDiagramContainer = (MasterDetailQueryDiagramContainer)item;
                    var presenter = queryDiagramContainer.Diagram.With(x => x.View).With(x => x.ViewModel as MasterDetailViewModel).With(x => x.Presenter);
                    // Containers whose diagram has no presenter keep their default placement, but
                    // the event is still marked handled.
                    if(presenter == null)
                        continue;
                    var pos = container.Meta.Pos;
                    queryDiagramContainer.Position = new Point(pos.X, pos.Y);
                    var size = container.Meta.Size;
                    // Only the width is restored; the stored height is not applied here.
                    queryDiagramContainer.Width = size.Width;
                    // Enabled after the stored position and width are applied; from then on,
                    // bounds changes are written back to the query's Meta.
                    queryDiagramContainer.AllowChangePositionInSelectionItemData();
                }
            }
            // Handled so the built-in layout does not rearrange the items placed above.
            e.Handled = true;
        }
    }
}
