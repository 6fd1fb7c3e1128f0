// Stand-in for the control suite's connection storage service (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public class ConnectionStorageService : IConnectionStorageService {
    }
}
