// Stand-in for the control suite's badge kind (absent framework).
namespace DevExpress.Garsator.Core {
    public enum BadgeKind {
    }
}
