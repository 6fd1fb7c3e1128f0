// Holds the namespace DevExpress.XtraPrinting.Localization that the data-access part imports; the absent framework fills it.
namespace DevExpress.XtraPrinting.Localization {
    internal static class NamespaceAnchor { }
}
