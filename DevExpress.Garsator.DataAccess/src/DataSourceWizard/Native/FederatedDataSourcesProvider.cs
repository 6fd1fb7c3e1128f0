/*
 * Supplies the data sources available for federation, taken from the wizard extensions.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess;
using DevExpress.Garsator.DataAccess.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    public class FederatedDataSourcesProvider : IFederatedDataSourceProvider {
        private readonly IDataSourceWizardExtensions dataSourceWizardExtensions;

        public FederatedDataSourcesProvider(IDataSourceWizardExtensions dataSourceWizardExtensions) {
            this.dataSourceWizardExtensions = dataSourceWizardExtensions;
        }

        public IEnumerable<DataComponentBase> GetDataSources() {
            // ToList takes a snapshot of the extension's sources. When the extensions object is
            // null, the ?? below turns the null result into an empty sequence, so callers never
            // receive null.
            var sources = dataSourceWizardExtensions?.GetDataSources().ToList();
            return sources ?? Enumerable.Empty<DataComponentBase>();
        }
    }
}
