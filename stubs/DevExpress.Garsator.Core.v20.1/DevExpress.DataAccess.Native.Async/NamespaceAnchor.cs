// Holds the namespace DevExpress.DataAccess.Native.Async that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Async {
    internal static class NamespaceAnchor { }
}
