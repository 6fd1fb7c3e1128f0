/*
 * POCO view model for the expression editor dialog. Create goes through ViewModelSource, so the
 * virtual ExpressionString gets change notification in the generated subclass. The context,
 * parameter service and legacy flag are fixed at construction and only exposed for binding. The
 * applier, once connected to an ExpressionEditorControl, applies the edit by running that
 * control's SaveCommand.
 */
using System.Linq.Expressions;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using DevExpress.Garsator.ExpressionEditor;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    [POCOViewModel]
    public class ExpressionEditorViewModel {
        readonly ExpressionEditorContext expressionEditorContext;
        readonly IParameterService parameterService;
        readonly bool useLegacyExpressionEditor;
        readonly IEditorApplier<ExpressionEditorControl> expressionEditorApplier;

        /// <summary>
        /// The constructor is protected; instances must come from here so the POCO subclass is
        /// used.
        /// </summary>
        public static ExpressionEditorViewModel Create(string expressionString, ExpressionEditorContext expressionEditorContext, IParameterService parameterService, bool useLegacyExpressionEditor) {
            return ViewModelSource.Create(() => new ExpressionEditorViewModel(expressionString, expressionEditorContext, parameterService, useLegacyExpressionEditor));
        }
        
        protected ExpressionEditorViewModel(string expressionString, ExpressionEditorContext expressionEditorContext, IParameterService parameterService, bool useLegacyExpressionEditor) {
            ExpressionString = expressionString;
            this.expressionEditorContext = expressionEditorContext;
            this.parameterService = parameterService;
            this.useLegacyExpressionEditor = useLegacyExpressionEditor;
            // The action runs only on a control connected to the applier, executing its
            // SaveCommand with a null parameter.
            expressionEditorApplier = new EditorApplier<ExpressionEditorControl>(x => x.SaveCommand.Execute(null));
        }

        /// <summary>
        /// Virtual so the generated subclass can raise property change notifications; the only
        /// mutable member.
        /// </summary>
        public virtual string ExpressionString { get; set; }
        public ExpressionEditorContext ExpressionEditorContext { get { return expressionEditorContext; } }
        public IParameterService ParameterService { get { return parameterService; } }
        public bool UseLegacyExpressionEditor { get { return useLegacyExpressionEditor; } }
        public IEditorApplier<ExpressionEditorControl> ExpressionEditorApplier { get { return expressionEditorApplier; } }
    }
}
