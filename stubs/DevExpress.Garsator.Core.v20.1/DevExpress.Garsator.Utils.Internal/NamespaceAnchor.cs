// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Garsator.Utils.Internal {
    internal static class NamespaceAnchor { }
}
