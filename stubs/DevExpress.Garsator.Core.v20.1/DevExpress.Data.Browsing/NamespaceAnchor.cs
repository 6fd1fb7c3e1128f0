// Holds the namespace DevExpress.Data.Browsing that the data-access part imports; the absent framework fills it.
namespace DevExpress.Data.Browsing {
    internal static class NamespaceAnchor { }
}
