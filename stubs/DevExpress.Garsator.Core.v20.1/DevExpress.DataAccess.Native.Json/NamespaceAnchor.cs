// Holds the namespace DevExpress.DataAccess.Native.Json that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Json {
    internal static class NamespaceAnchor { }
}
