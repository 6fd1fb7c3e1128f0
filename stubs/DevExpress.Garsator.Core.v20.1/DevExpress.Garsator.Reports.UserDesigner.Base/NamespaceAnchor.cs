// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Base {
    internal static class NamespaceAnchor { }
}
