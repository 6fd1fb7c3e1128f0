// Stand-in for the control suite's chrome foreground info (absent framework).
namespace DevExpress.Garsator.Core {
    public class ForegroundInfo {
    }
}
