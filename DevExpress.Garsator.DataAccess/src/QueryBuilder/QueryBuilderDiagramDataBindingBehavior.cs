/*
 * Lays out query builder tables in a diagram from their stored position and size, handling the
 * CustomLayoutItems event between attach and detach. After each item generation it resets zoom to
 * 100%, and only on the first generation per behavior instance it scrolls to the top-left corner.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.DataAccess.Native.Editors;
using System;

namespace DevExpress.Garsator.DataAccess.QueryBuilder {
    public class QueryBuilderDiagramDataBindingBehavior : DiagramDataBindingBehavior {
        bool scrolledOnFirstTime;
        protected override void OnAttached() {
            base.OnAttached();
            CustomLayoutItems += OnCustomLayoutItems;
        }
        protected override void OnItemsGenerated(DiagramItemsGeneratedEventArgs e) {
            base.OnItemsGenerated(e);
            AssociatedObject.ZoomFactor = 1d;
            // The flag keeps later regenerations from jumping the view back to the origin.
            if (!scrolledOnFirstTime) {
                AssociatedObject.ScrollToPoint(new Point(0, 0), HorizontalAlignment.Left, VerticalAlignment.Top);
                scrolledOnFirstTime = true;
            }
        }
        protected override void OnDetaching() {
            base.OnDetaching();
            // Unsubscribing mirrors the subscription in OnAttached, so a detached behavior stops
            // handling the event.
            CustomLayoutItems -= OnCustomLayoutItems;
        }
        void OnCustomLayoutItems(object sender, DiagramCustomLayoutItemsEventArgs e) {
            foreach(DiagramItem item in e.Items) {
                QueryBuilderTable table = item.DataContext as QueryBuilderTable;
                if (table != null) {
                    // Assumes every item bound to a QueryBuilderTable is a
                    // QueryBuilderTableDiagramContainer; any other item type throws
                    // InvalidCastException here.
                    QueryBuilderTableDiagramContainer addressedContainer = (QueryBuilderTableDiagramContainer)item;
                    DevExpress.Utils.PointFloat position = table.TableItemData.Position;
                    addressedContainer.Position = new Point(position.X, position.Y);
                    System.Drawing.SizeF size = table.TableItemData.Size;
                    addressedContainer.Width = size.Width;
                    addressedContainer.Height = size.Height;
                    addressedContainer.AllowChangePositionInSelectionItemData();
                }
            }
        }
        /// <summary>
        /// The returned delegate ignores the diagram and the items and does nothing.
        /// </summary>
        protected override Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod() {
            return (diagram, items) => {
            };
        }
    }
}
