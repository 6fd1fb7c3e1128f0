// Holds the namespace DevExpress.DataAccess.Native.DataFederation that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.DataFederation {
    internal static class NamespaceAnchor { }
}
