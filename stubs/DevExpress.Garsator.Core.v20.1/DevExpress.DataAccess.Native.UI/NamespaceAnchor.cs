// Holds the namespace DevExpress.DataAccess.Native.UI that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.UI {
    internal static class NamespaceAnchor { }
}
