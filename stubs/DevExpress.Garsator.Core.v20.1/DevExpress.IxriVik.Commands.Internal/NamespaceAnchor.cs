// Makes the namespace the parts import exist; the parts take no type from it.
namespace DevExpress.IxriVik.Commands.Internal {
    internal static class NamespaceAnchor { }
}
