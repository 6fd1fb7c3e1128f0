// Stand-in for the control suite's sql wizard settings (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class SqlWizardSettings {
        public object AvailableDataProviders { get; set; }
        public object DatabaseCredentialsSavingBehavior { get; set; }
        public object DisableNewConnections { get; set; }
        public object EnableCustomSql { get; set; }
        public object LegacyMasterDetailEditor { get; set; }
        public object MultiQueryWizard { get; set; }
        public object QueryBuilderDiagramView { get; set; }
        public object QueryBuilderLight { get; set; }
    }
}
