// Stand-in for the control suite's federated data source provider contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IFederatedDataSourceProvider {
    }
}
