// Holds the namespace DevExpress.DataAccess.UI.Native.QueryBuilder that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Native.QueryBuilder {
    internal static class NamespaceAnchor { }
}
