// Holds the namespace DevExpress.Garsator.DataAccess.Native.Sql that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.DataAccess.Native.Sql {
    internal static class NamespaceAnchor { }
}
