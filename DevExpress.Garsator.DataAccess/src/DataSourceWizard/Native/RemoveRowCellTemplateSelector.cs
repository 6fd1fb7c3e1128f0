/*
 * Chooses the cell template for a remove-row column. The new-item row gets an empty template and
 * shows nothing. Any other row, and any item that is not grid cell data, gets
 * ExistingRowCellTemplate.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Grid;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class RemoveRowCellTemplateSelector : DataTemplateSelector {
        static readonly DataTemplate empty;
        static RemoveRowCellTemplateSelector() {
            empty = new DataTemplate();
            // Sealing makes the shared empty template read-only, so one static instance can serve
            // every selector.
            empty.Seal();
        }
        public DataTemplate ExistingRowCellTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            return (item as EditGridCellData).Return(x => x.RowData.RowHandle.Value == DataControlBase.NewItemRowHandle ? empty : ExistingRowCellTemplate, () => ExistingRowCellTemplate);
        }
    }
}
