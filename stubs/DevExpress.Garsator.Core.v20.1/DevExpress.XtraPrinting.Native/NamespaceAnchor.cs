// Holds the namespace DevExpress.XtraPrinting.Native that the data-access part imports; the absent framework fills it.
namespace DevExpress.XtraPrinting.Native {
    internal static class NamespaceAnchor { }
}
