// Holds the namespace DevExpress.DataAccess.DataFederation that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.DataFederation {
    internal static class NamespaceAnchor { }
}
