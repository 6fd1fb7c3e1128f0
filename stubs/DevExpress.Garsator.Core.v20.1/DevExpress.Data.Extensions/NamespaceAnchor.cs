// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Data.Extensions {
    internal static class NamespaceAnchor { }
}
