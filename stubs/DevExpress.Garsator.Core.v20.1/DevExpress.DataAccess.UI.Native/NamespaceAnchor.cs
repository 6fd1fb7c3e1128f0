// Holds the namespace DevExpress.DataAccess.UI.Native that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Native {
    internal static class NamespaceAnchor { }
}
