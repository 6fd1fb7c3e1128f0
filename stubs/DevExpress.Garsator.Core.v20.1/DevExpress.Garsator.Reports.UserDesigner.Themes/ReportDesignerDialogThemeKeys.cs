// Stand-in for the report designer's dialog theme keys (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Themes {
    public enum ReportDesignerDialogThemeKeys {
        DataSourceWizardDialogStyle,
    }
}
