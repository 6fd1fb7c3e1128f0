// Stand-in for the control suite's wait form provider (absent framework).
namespace DevExpress.DataAccess.Wizard.Native {
    public class WaitFormProvider {
        public void CloseWaitForm(object arg0) { }
        public void ShowWaitForm() { }
    }
}
