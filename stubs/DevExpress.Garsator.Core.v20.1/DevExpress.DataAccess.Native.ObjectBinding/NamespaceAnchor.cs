// Holds the namespace DevExpress.DataAccess.Native.ObjectBinding that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.ObjectBinding {
    internal static class NamespaceAnchor { }
}
