// Holds the namespace DevExpress.XtraEditors that the data-access part imports; the absent framework fills it.
namespace DevExpress.XtraEditors {
    internal static class NamespaceAnchor { }
}
