/*
 * Picks the editor template for a parameter grid cell. Rows that are not IParameterViewModel get
 * no template, expression parameters get the button editor, and all others get the base class's
 * template for their Type.
 */
using System;
using System.Windows;
using DevExpress.DataAccess.UI;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Printing.Native.Editors;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ParameterGridTemplateSelector2 : TemplateSelectorBase {
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			var parameter = ((EditGridCellData)item).RowData.Row as IParameterViewModel;
			if(parameter == null) {
				return null;
			}
			if(parameter.IsExpression) {
				return ButtonEditTemplate;
			}
			return GetDataTemplate(parameter.Type);
		}
	}
}
