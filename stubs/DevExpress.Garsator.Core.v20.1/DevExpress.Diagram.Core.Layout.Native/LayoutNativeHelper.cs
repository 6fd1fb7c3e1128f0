// Stand-in for the diagram core's layout engine namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Diagram.Core.Layout.Native {
    public static class LayoutNativeHelper {
    }
}
