// Stand-in for the control suite's data connection helper (absent framework).
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DataAccess.Native {
    public static class DataConnectionHelper {
        public static void ObscureCredentials(DataConnectionParametersBase parameters, bool obscure) { }
    }
}
