// Stand-in for the control suite's keyboard handler that handles no keys (absent framework).
namespace DevExpress.Utils.KeyboardHandler {
    public class EmptyKeyboardHandler : DevExpress.XtraScheduler.KeyboardHandler.KeyboardHandler {
    }
}
