// Stand-in for the control suite's connection storage service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IConnectionStorageService {
    }
}
