// Holds the namespace DevExpress.DataAccess.Native.Wizard that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Native.Wizard {
    internal static class NamespaceAnchor { }
}
