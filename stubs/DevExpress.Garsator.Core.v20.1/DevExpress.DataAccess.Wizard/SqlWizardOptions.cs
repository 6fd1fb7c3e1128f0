// Stand-in for the control suite's sql wizard options enumeration (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public enum SqlWizardOptions {
        ConfigureDataSourceOptions,
        DataFederationQueryBuilderView,
        DisableNewConnection,
        EnableCustomSql,
        QueryBuilderLight,
        SuppressEmptyRelationsNotification,
        UseLegacyExpressionEditor,
        UseQueryBuilderLight,
    }
}
