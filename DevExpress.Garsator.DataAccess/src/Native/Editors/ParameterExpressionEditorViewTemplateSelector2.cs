/*
 * Chooses ExpressionEditorTemplate when the expression editor view model asks for the legacy
 * editor, and ExpressionEditorControlTemplate otherwise.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ParameterExpressionEditorViewTemplateSelector2 : DataTemplateSelector {
		public DataTemplate ExpressionEditorControlTemplate { get; set; }
		public DataTemplate ExpressionEditorTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			// The item must be an ExpressionEditorViewModel, or this cast throws.
			var expressionBase = (ExpressionEditorViewModel) item;
			if(expressionBase.UseLegacyExpressionEditor) {
				return ExpressionEditorTemplate;
			}
			return ExpressionEditorControlTemplate;
		}
	}
}
