// Holds the namespace DevExpress.DataAccess.Native.Excel that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Excel {
    internal static class NamespaceAnchor { }
}
