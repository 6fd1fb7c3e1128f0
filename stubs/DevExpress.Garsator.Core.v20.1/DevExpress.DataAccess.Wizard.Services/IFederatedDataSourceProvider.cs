// Stand-in for the control suite's federated data source provider contract (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Wizard.Services {
    public interface IFederatedDataSourceProvider {
        IEnumerable<DataComponentBase> GetDataSources();
    }
}
