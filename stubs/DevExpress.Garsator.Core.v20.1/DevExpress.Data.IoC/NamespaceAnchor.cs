// Holds the namespace DevExpress.Data.IoC that the data-access part imports; the absent framework fills it.
namespace DevExpress.Data.IoC {
    internal static class NamespaceAnchor { }
}
