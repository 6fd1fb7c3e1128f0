// Holds the namespace DevExpress.DataAccess.Native.Service that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Service {
    internal static class NamespaceAnchor { }
}
