/*
 * Represents one query as a diagram container. Metadata overrides turn off copying, rotating,
 * deleting, adding items and editing, force a header, and restrict dragging to the header. Once
 * the layout behaviour calls AllowChangePositionInSelectionItemData, each bounds change is
 * converted to floats and stored in the Meta of the presenter's query with the same name. A left
 * double-click opens the presenter's query editor.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class MasterDetailQueryDiagramContainer : DiagramContainer {
        static MasterDetailQueryDiagramContainer() {
            DependencyPropertyRegistrator<MasterDetailQueryDiagramContainer>.New()
                .OverrideMetadata(CanCopyProperty, false)
                .OverrideMetadata(CanRotateProperty, false)
                .OverrideMetadata(CanDeleteProperty, false)
                .OverrideMetadata(ShowHeaderProperty, true)
                .OverrideMetadata(CanAddItemsProperty, false)
                .OverrideMetadata(CanEditProperty, false)
                .OverrideMetadata(DragModeProperty, ContainerDragMode.HeaderOnly);
        }

        public MasterDetailEditorDiagramControl Diagram => GetDiagram() as MasterDetailEditorDiagramControl;

        public MasterDetailQuery Query => this.DataContext as MasterDetailQuery;

        /// <summary>
        /// Null when the DataContext is not a MasterDetailQuery.
        /// </summary>
        public string QueryName => Query.With(x => x.Name);

        /// <summary>
        /// Stays false until layout has placed the container, so bounds changes made during item
        /// generation do not overwrite the stored position and size.
        /// </summary>
        private bool allowChangeInSelectionItemData = false;
        internal void AllowChangePositionInSelectionItemData() {
            allowChangeInSelectionItemData = true;
        }

        protected override void OnBoundsChanged(DiagramItemBoundsChangedEventArgs e) {
            base.OnBoundsChanged(e);
            if(Diagram == null || Diagram.View == null || Query == null)
                return;
            var view = Diagram.View.ViewModel as MasterDetailViewModel;
            if(view == null)
                return;
            if(allowChangeInSelectionItemData) {
                // Writes to the query held by the presenter, found by name, not to the DataContext
                // object; a missing name or a null Meta leaves nothing changed.
                if(view.Presenter.Queries.TryGetValue(Query.Name, out var table)) {
                    var tableMeta = table.Meta;
                    if(allowChangeInSelectionItemData && tableMeta != null) {
                        tableMeta.Pos = new PointFloat(Convert.ToSingle(e.NewPosition.X), Convert.ToSingle(e.NewPosition.Y));
                        tableMeta.Size = new SizeF(Convert.ToSingle(e.NewSize.Width), Convert.ToSingle(e.NewSize.Height));
                    }
                }
            }
        }

        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e) {
            base.OnPreviewMouseDoubleClick(e);
            // Only a left-button double-click on a container with a bound query opens the editor;
            // other buttons reach the base handling unchanged.
            if(Diagram == null || Diagram.View == null || Query == null || e.ChangedButton != MouseButton.Left)
                return;
            Diagram.View.Presenter.EditQuery(Query.Name);
            e.Handled = true;
        }

        protected override DiagramContainerController CreateContainerController() {
            return new MasterDetailQueryDiagramContainerController(this);
        }

        protected class MasterDetailQueryDiagramContainerController : DiagramContainerController {
            public MasterDetailQueryDiagramContainerController(MasterDetailQueryDiagramContainer item) : base(item) { }

            internal override DevExpress.Diagram.Core.InteractiveLayout.IActualPaddingInfo CalculateActualPadding(System.Windows.Size itemSize, string header) {
                // Passes a null header, so padding is computed without taking the header text into
                // account.
                return base.CalculateActualPadding(itemSize, null);
            }
        }
    }
}
