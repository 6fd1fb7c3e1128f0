/*
 * Chooses the data template for an expression editor view model. It returns the legacy template
 * when UseLegacyExpressionEditor is set, and the control template otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class ExpressionEditorViewTemplateSelector : DataTemplateSelector {
        public DataTemplate ExpressionEditorControlTemplate { get; set; }
        public DataTemplate ExpressionEditorTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            var viewModel = item as ExpressionEditorView;
            // Items of any other type get null, so this selector picks no template for them.
            if(viewModel == null)
                return null;
            return viewModel.UseLegacyExpressionEditor ? ExpressionEditorTemplate : ExpressionEditorControlTemplate;
        }
    }
}
