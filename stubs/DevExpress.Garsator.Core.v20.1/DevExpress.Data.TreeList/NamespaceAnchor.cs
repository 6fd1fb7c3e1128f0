// Holds the namespace DevExpress.Data.TreeList that the data-access part imports; the absent framework fills it.
namespace DevExpress.Data.TreeList {
    internal static class NamespaceAnchor { }
}
