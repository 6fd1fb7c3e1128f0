// Stand-in for the control suite's data connection parameters service contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IDataConnectionParametersService {
    }
}
