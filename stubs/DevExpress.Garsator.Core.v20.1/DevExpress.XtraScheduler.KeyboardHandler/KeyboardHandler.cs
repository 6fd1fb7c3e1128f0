// Stand-in for the scheduler's keyboard handler base (absent framework).
namespace DevExpress.XtraScheduler.KeyboardHandler {
    public class KeyboardHandler {
    }
}
