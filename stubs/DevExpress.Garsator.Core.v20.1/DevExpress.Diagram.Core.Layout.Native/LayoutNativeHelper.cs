// Stand-in for a type of the diagram core's layout engine namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Diagram.Core.Layout.Native {
    public static class LayoutNativeHelper {
    }
}
