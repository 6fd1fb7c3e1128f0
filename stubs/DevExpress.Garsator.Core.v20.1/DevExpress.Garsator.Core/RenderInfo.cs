// Stand-in for the control suite's chrome render info (absent framework).
namespace DevExpress.Garsator.Core {
    public class RenderInfo {
    }
}
