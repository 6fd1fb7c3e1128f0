/*
 * Keeps the connector routes of a diagram item correct when the item is resized. The handler is
 * added on attach and removed on detach, so a detached behavior stops reacting to the item.
 */
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class IncomingConnectorsRouteUpdater : Behavior<DiagramContentItem> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.SizeChanged += OnAssociatedObjectSizeChanged;
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.SizeChanged -= OnAssociatedObjectSizeChanged;
        }

        /// <summary>
        /// Each size change asks every connector that ends at this item to recompute its route,
        /// since the item's edges may have moved.
        /// </summary>
        void OnAssociatedObjectSizeChanged(object sender, SizeChangedEventArgs e) {
            foreach(var connector in AssociatedObject.IncomingConnectors)
                connector.UpdateRoute();
        }
    }
}
