// Stand-in for the control suite's data directory patching service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IDataDirectoryPatchingService {
    }
}
