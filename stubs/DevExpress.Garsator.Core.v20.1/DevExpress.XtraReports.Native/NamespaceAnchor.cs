// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.XtraReports.Native {
    internal static class NamespaceAnchor { }
}
