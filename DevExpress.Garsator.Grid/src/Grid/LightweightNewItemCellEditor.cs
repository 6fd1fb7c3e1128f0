/*
 * Cell editor for the new item row. It takes its style from the column's ActualNewItemRowCellStyle
 * and reapplies the style when that property changes.
 */
using System.Windows;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Grid {
    public class LightweightNewItemCellEditor : LightweightCellEditor {
        public LightweightNewItemCellEditor(CellsControl cellsControl) : base(cellsControl) { }
        protected override Style GetActualStyle() {
            // With no column there is no style to apply, so the editor gets a null style.
            if(Column == null) return null;
            return Column.ActualNewItemRowCellStyle;
        }
        protected override void StylePropertyChanged(DependencyProperty property) {
            // Base handling is not called, so any other property change is ignored here.
            if(ReferenceEquals(property, ColumnBase.ActualNewItemRowCellStyleProperty)) UpdateStyle();
        }
    }
}
