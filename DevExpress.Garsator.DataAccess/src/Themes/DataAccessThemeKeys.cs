/*
 * Supplies resource keys for data access styles and templates. They cover the data source wizard
 * and its footer buttons, the legacy master-detail editor dialog, and the query builder control
 * with its panes and views.
 */
namespace DevExpress.Garsator.DataAccess.Themes {
    public enum DataAccessThemeKeys {
        DataSourceWizardBaseStyle,
        DataSourceWizardTemplate,
        WizardFooterButtonStyle,
        WizardDefaultFooterButtonsTemplate,
        LegacyMasterDetailEditorDialogServiceTemplate,
        QueryBuilderControlTemplate,
        QueryBuilderTablesPaneTemplate,
        QueryBuilderSqlPaneTemplate,
        QueryBuilderColumnsPaneTemplate,
        QueryBuilderGridPaneTemplate,
        QueryBuilderLegacyViewControlTemplate,
        QueryBuilderDiagramViewControlTemplate
    }
}
