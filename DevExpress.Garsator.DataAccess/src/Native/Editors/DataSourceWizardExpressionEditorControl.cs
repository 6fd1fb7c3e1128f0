/*
 * An expression editor control whose parameter list follows a bound parameter service. Whenever
 * the ParameterService dependency property changes, the context's parameters are replaced with
 * ParameterInfo wrappers built from the service's parameters.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.ExpressionEditor;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class DataSourceWizardExpressionEditorControl : ExpressionEditorControl {
        public static readonly DependencyProperty ParameterServiceProperty;

        static DataSourceWizardExpressionEditorControl() {
            DependencyPropertyRegistrator<DataSourceWizardExpressionEditorControl>.New()
                .Register(d => d.ParameterService, out ParameterServiceProperty, null, d => d.OnParameterServiceChanged());
        }

        public DataSourceWizardExpressionEditorControl() {
            Context = ExpressionEditorContextHelper.GetContext(true, true);
        }

        public IParameterService ParameterService {
            get => (IParameterService)GetValue(ParameterServiceProperty);
            set => SetValue(ParameterServiceProperty, value);
        }

        /// <summary>
        /// Saving also needs non-blank text in the auto-complete editor, so an empty or
        /// whitespace-only expression cannot be committed even when the base check passes.
        /// </summary>
        protected override bool CanSaveExpression() =>
            base.CanSaveExpression() && !string.IsNullOrWhiteSpace(AutoCompleteListViewModel.GetText());

        private void OnParameterServiceChanged() {
            // The parameter list lives on the context, so nothing can be updated until the
            // constructor has assigned one.
            if(Context == null)
                return;

            // Clearing first means a new service replaces the old list instead of merging with it,
            // and a null service leaves the list empty.
            Context.Parameters.Clear();
            ParameterService.Do(x => Context.Parameters.AddRange(x.Parameters.Select(p => new ParameterInfo(p))));
        }
    }
}
