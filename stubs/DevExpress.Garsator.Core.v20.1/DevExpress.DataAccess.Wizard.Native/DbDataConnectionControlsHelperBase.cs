// Stand-in for the control suite's db data connection controls helper base (absent framework).
namespace DevExpress.DataAccess.Wizard.Native {
    public class DbDataConnectionControlsHelperBase {
    }
}
