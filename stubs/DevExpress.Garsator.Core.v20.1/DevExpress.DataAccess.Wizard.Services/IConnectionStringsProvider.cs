// Stand-in for the control suite's connection strings provider contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IConnectionStringsProvider {
    }
}
