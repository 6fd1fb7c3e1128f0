// Stand-in for the control suite's badge blending mode (absent framework).
namespace DevExpress.Garsator.Core {
    public enum BadgeBlendingMode {
    }
}
