// Holds the namespace DevExpress.Data.Entity that the data-access part imports; the absent framework fills it.
namespace DevExpress.Data.Entity {
    internal static class NamespaceAnchor { }
}
