// Holds the namespace DevExpress.DataAccess.Native.Data that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Data {
    internal static class NamespaceAnchor { }
}
