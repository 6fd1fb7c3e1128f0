// Holds the namespace DevExpress.DataAccess.UI.QueryBuilder that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.QueryBuilder {
    internal static class NamespaceAnchor { }
}
