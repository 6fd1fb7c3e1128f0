/*
 * Chooses the value editor for a parameter grid cell. Expression parameters get the button editor,
 * other parameters a template matched to their Type, and rows that are not parameters get null.
 */
using System.Windows;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class ParameterGridTemplateSelector : TemplateSelectorBase {
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            // The item is cast directly, so it must be EditGridCellData.
            var param = ((EditGridCellData) item).RowData.Row as ParameterViewModel;
            if(param == null)
                return null;
            if(param.IsExpression) {
                return ButtonEditTemplate;
            }
            return GetDataTemplate(param.Type);
        }
    }
}
