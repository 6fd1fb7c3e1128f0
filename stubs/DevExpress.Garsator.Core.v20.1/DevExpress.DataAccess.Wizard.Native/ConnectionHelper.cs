// Stand-in for the control suite's connection opening helper (absent framework).
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Wizard.Native {
    public static class ConnectionHelper {
        public static bool OpenConnection(SqlDataConnection connection, IExceptionHandler exceptionHandler, IWaitFormActivator waitFormActivator) { return default; }
    }
}
