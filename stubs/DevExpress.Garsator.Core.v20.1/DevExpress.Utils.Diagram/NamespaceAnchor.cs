// Holds the namespace DevExpress.Utils.Diagram that the data-access part imports; the absent framework fills it.
namespace DevExpress.Utils.Diagram {
    internal static class NamespaceAnchor { }
}
