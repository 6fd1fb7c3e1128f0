/*
 * Converts a drag event into the name of the dragged query builder item. ProvideValue returns the
 * converter itself, so it can be declared inline in XAML. The casts assume args is a DragEventArgs
 * whose data carries a TableDataItem; anything else throws.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using DevExpress.Mvvm.UI;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.QueryBuilder.Native {
    public class DragDropAvailableItemDataEventArgsConverter : MarkupExtension, IEventArgsConverter {
        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
        object IEventArgsConverter.Convert(object sender, object args) {
            var dragArgs = (DragEventArgs)args;
            var dragItem = (TableDataItem)dragArgs.Data.GetData(typeof(TableDataItem));
            // OriginalValue holds the underlying AvailableItemData, and only its Name reaches the
            // command.
            AvailableItemData availableItemData = dragItem.OriginalValue;
            return availableItemData.Name;
        }
    }
}
