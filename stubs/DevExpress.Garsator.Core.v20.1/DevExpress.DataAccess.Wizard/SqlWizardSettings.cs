// Stand-in for the control suite's sql wizard settings (absent framework).
using System.Collections.Generic;
using DevExpress.DataAccess.UI.Wizard;

namespace DevExpress.DataAccess.Wizard {
    /// <summary>
    /// Both methods return 0 or null here, ignoring the settings the library converts.
    /// </summary>
    public class SqlWizardSettings {
        public SqlDataProviders AvailableDataProviders { get; set; }
        public SensitiveInfoSavingBehavior DatabaseCredentialsSavingBehavior { get; set; }
        public bool DisableNewConnections { get; set; }
        public bool EnableCustomSql { get; set; }
        public bool LegacyMasterDetailEditor { get; set; }
        public bool MultiQueryWizard { get; set; }
        public bool QueryBuilderDiagramView { get; set; }
        public bool QueryBuilderLight { get; set; }
        public SqlWizardOptions ToSqlWizardOptions() { return default; }
        public IEnumerable<ProviderLookupItem> GetProvidersList() { return default; }
    }
}
