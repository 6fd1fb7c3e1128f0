// Stand-in for the control suite's badge shape (absent framework).
namespace DevExpress.Garsator.Core {
    public enum BadgeShape {
    }
}
