// Holds the namespace DevExpress.DataAccess.Native.UI.Wizard that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.UI.Wizard {
    internal static class NamespaceAnchor { }
}
