// Stand-in for the control suite's helper that opens a data connection with wait form and error handling (absent framework).
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Services;
namespace DevExpress.DataAccess.Wizard.Native {
    public static class ConnectionHelper {
        public static bool OpenConnection(this SqlDataConnection connection, IExceptionHandler exceptionHandler, IWaitFormActivator waitFormActivator, IDataConnectionParametersService connectionParametersService = null) { return default; }
    }
}
