// Stand-in for the control suite's cancellation token hook (absent framework).
namespace DevExpress.DataAccess.Wizard.Native {
    public class CancellationTokenHook {
        public CancellationTokenHook() { }
        public CancellationTokenHook(object arg0) { }
    }
}
