/*
 * Grid view behavior that hooks the start of a record drag. When the drag data holds
 * RecordDragDropData, it replaces that data with a DataObject wrapping only the first dragged
 * record.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.DataAccess.Native {
    public class GridControlDragDropManager : Behavior<GridDataViewBase> {
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.StartRecordDrag += StartRecordDrag;
        }

        protected override void OnDetaching() {
            AssociatedObject.StartRecordDrag -= StartRecordDrag;
            base.OnDetaching();
        }

        /// <summary>
        /// Drags whose data is not RecordDragDropData are left untouched.
        /// </summary>
        void StartRecordDrag(object sender, StartRecordDragEventArgs e) {
            var data = e.Data.GetData(typeof(RecordDragDropData)) as RecordDragDropData;
            if(data == null) return;
            // Only Records[0] is carried over, so with several rows dragged the rest are left out.
            // The list must not be empty.
            e.Data = new DataObject(data.Records[0]);
            e.Handled = true;
        }
    }
}
