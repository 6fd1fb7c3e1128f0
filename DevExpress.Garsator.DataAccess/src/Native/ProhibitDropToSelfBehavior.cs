/*
 * Turns off dropping of dragged records on a grid view. While a record is dragged over the view,
 * the drop effect is set to none, and the completion event is marked handled.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    using System.Windows;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Grid;

    public class ProhibitDropToSelfBehavior : Behavior<GridDataViewBase> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.DragRecordOver += OnCustomRowDragOver;
            AssociatedObject.CompleteRecordDragDrop += OnCompleteRecordDragDrop;
        }
        protected override void OnDetaching() {
            AssociatedObject.DragRecordOver -= OnCustomRowDragOver;
            AssociatedObject.CompleteRecordDragDrop -= OnCompleteRecordDragDrop;
            base.OnDetaching();
        }
        void OnCustomRowDragOver(object sender, DragRecordOverEventArgs e) {
            // This applies to every record and every position, so no drop target is ever offered.
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }
        void OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e) {
            e.Handled = true;
        }
    }
}
