// Holds the namespace DevExpress.Data.Filtering.Exceptions that the data-access part imports; the absent framework fills it.
namespace DevExpress.Data.Filtering.Exceptions {
    internal static class NamespaceAnchor { }
}
