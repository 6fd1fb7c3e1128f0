// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Garsator.Diagram.UI {
    internal static class NamespaceAnchor { }
}
