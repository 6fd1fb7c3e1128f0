// Holds the namespace DevExpress.DataAccess.Native.EntityFramework that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.EntityFramework {
    internal static class NamespaceAnchor { }
}
