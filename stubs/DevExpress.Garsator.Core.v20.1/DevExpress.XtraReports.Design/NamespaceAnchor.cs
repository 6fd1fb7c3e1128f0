// Holds the namespace DevExpress.XtraReports.Design that the data-access part imports; the absent framework fills it.
namespace DevExpress.XtraReports.Design {
    internal static class NamespaceAnchor { }
}
