// Stand-in for the control suite's wait form provider (absent framework).
namespace DevExpress.DataAccess.Wizard.Native {
    public class WaitFormProvider {
        public WaitFormProvider() { }
        public WaitFormProvider(object arg0, object arg1, object arg2) { }
        public void CloseWaitForm(object arg0) { }
        public void ShowWaitForm() { }
    }
}
