// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.Themes {
    internal static class NamespaceAnchor { }
}
