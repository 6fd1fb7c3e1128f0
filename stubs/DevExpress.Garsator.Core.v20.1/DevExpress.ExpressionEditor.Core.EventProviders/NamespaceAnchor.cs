// Holds the namespace DevExpress.ExpressionEditor.Core.EventProviders that the data-access part imports; the absent framework fills it.
namespace DevExpress.ExpressionEditor.Core.EventProviders {
    internal static class NamespaceAnchor { }
}
