// Stand-in for the control suite's wait form provider (absent framework).
namespace DevExpress.DataAccess.Wizard.Native {
    public class WaitFormProvider {
    }
}
