// Holds the namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder.Design that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder.Design {
    internal static class NamespaceAnchor { }
}
