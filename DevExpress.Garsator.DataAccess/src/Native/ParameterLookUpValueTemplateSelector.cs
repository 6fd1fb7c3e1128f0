/*
 * Picks an editor template for a grid cell whose row is a LookUpValue, based on the runtime type
 * of the row's Value.
 */
using System.Windows;
using DevExpress.Garsator.Grid;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ParameterLookUpValueTemplateSelector : TemplateSelectorBase {
        public override DataTemplate SelectTemplate(object item, DependencyObject container){
            // The item must be EditGridCellData, or the cast throws.
            var row = ((EditGridCellData) item).RowData.Row as LookUpValue;
            // Rows that are not LookUpValue, or have a null Value, get no template.
            if(row == null || row.Value == null)return null;
            return GetDataTemplate(row.Value.GetType());
        }
    }
}
