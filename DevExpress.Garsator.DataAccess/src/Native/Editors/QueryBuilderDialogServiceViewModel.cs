/*
 * Holds the query builder view model, parameter service and display name provider, plus four flags
 * read once from SqlWizardOptions, and exposes them all through read-only properties for the query
 * builder dialog.
 */
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Utils;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class QueryBuilderDialogServiceViewModel : ImmutableObject {
        readonly IParameterService parameterService;
        readonly IQueryBuilderViewModel viewModel;
        readonly bool enableCustomSql;
        readonly bool useLegacyExpressionEditor;
        readonly bool diagramView;
        readonly bool useQueryBuilderLight;
        readonly IDisplayNameProvider displayNameProvider;

        /// <summary>
        /// Each flag is decided by a HasFlag test on the options passed in; the provider may be
        /// null, and the converters in this folder check it before use.
        /// </summary>
        public QueryBuilderDialogServiceViewModel(IQueryBuilderViewModel viewModel, IParameterService parameterService, SqlWizardOptions options, IDisplayNameProvider displayNameProvider) {
            this.displayNameProvider = displayNameProvider;
            this.parameterService = parameterService;
            this.viewModel = viewModel;
            enableCustomSql = options.HasFlag(SqlWizardOptions.EnableCustomSql);
            // Inverted: the diagram view is on unless DataFederationQueryBuilderView is set, so
            // options without that flag give UseDiagramView true.
            diagramView = !options.HasFlag(SqlWizardOptions.DataFederationQueryBuilderView);
            useLegacyExpressionEditor = options.HasFlag(SqlWizardOptions.UseLegacyExpressionEditor);
            useQueryBuilderLight = options.HasFlag(SqlWizardOptions.UseQueryBuilderLight);
        }

        public IParameterService ParameterService {
            get { return parameterService; }
        }
        public IQueryBuilderViewModel ViewModel {
            get { return viewModel; }
        }
        public bool EnableCustomSql {
            get { return enableCustomSql; }
        }
        public bool UseLegacyExpressionEditor {
            get { return useLegacyExpressionEditor; }
        }
        public bool UseDiagramView {
            get { return diagramView; }
        }
        public bool UseQueryBuilderLight {
            get { return useQueryBuilderLight; }
        }
        public IDisplayNameProvider DisplayNameProvider {
            get { return displayNameProvider; }
        }
    }
}
