// Makes the namespace the parts import exist; the parts take no type from it.
namespace DevExpress.IxriVik.Forms.Presenters {
    internal static class NamespaceAnchor { }
}
