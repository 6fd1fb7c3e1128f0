// Stand-in for the control suite's connection provider service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IConnectionProviderService {
    }
}
