// Stand-in for the control suite's solution types provider contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface ISolutionTypesProvider {
    }
}
