// Holds the namespace DevExpress.DataAccess.Native.Sql.ConnectionProviders that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Sql.ConnectionProviders {
    internal static class NamespaceAnchor { }
}
