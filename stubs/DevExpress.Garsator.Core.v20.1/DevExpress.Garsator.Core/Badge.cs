// Stand-in for the control suite's badge (absent framework).
namespace DevExpress.Garsator.Core {
    public class Badge {
    }
}
