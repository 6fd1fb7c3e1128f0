// Stand-in for the control suite's sql wizard settings (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class SqlWizardSettings {
        public static object AvailableDataProviders { get; set; }
        public static object DatabaseCredentialsSavingBehavior { get; set; }
        public static object DisableNewConnections { get; set; }
        public static object EnableCustomSql { get; set; }
        public static object LegacyMasterDetailEditor { get; set; }
        public static object MultiQueryWizard { get; set; }
        public static object QueryBuilderDiagramView { get; set; }
        public static object QueryBuilderLight { get; set; }
    }
}
