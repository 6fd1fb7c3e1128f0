// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.XtraReports.Expressions {
    internal static class NamespaceAnchor { }
}
