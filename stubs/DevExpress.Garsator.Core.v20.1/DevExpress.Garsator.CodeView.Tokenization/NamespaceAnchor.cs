// Holds the code view's tokenization namespace, which the part imports but takes no type from (absent framework).
namespace DevExpress.Garsator.CodeView.Tokenization {
    internal static class NamespaceAnchor { }
}
