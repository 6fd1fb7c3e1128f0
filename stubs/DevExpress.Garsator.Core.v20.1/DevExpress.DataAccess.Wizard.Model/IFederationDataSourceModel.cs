// Stand-in for the control suite's federated data source model contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public interface IFederationDataSourceModel : IDataSourceModel {
    }
}
