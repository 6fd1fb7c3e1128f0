// Stand-in for the control suite's data connection parameters base (absent framework).
namespace DevExpress.DataAccess.ConnectionParameters {
    public class DataConnectionParametersBase {
    }
}
