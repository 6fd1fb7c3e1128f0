// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout {
    internal static class NamespaceAnchor { }
}
