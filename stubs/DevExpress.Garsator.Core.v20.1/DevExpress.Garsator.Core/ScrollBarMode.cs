// Stand-in for the control suite's scroll bar mode (absent framework).
namespace DevExpress.Garsator.Core {
    public enum ScrollBarMode {
        TouchOverlap,
        Standard
    }
}
