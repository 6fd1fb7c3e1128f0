// Stand-in for the control suite's data source name creation service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IDataSourceNameCreationService {
    }
}
