// Holds the namespace DevExpress.Utils.Native that the data-access part imports; the absent framework fills it.
namespace DevExpress.Utils.Native {
    internal static class NamespaceAnchor { }
}
