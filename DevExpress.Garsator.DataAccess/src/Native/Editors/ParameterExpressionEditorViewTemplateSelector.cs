/*
 * Chooses a data template for a UITypeEditorValue from the parameter editor attached to its
 * content. It returns null for any other item or when no editor is attached. Otherwise it returns
 * the control template unless the editor asks for the legacy expression editor.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.DataAccess.Native.Wizard.Views;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ParameterExpressionEditorViewTemplateSelector : DataTemplateSelector {
		public DataTemplate ExpressionEditorControlTemplate { get; set; }
		public DataTemplate ExpressionEditorTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			if (!(item is UITypeEditorValue uiTypeEditorValue))
				return null;
			var parameterEditor = ParameterEditor.GetEditor((DependencyObject)uiTypeEditorValue.Content);
			if (parameterEditor == null)
				return null;
			if (!parameterEditor.UseLegacyExpressionEditor)
				return ExpressionEditorControlTemplate;
			return ExpressionEditorTemplate;
		}
	}
}
