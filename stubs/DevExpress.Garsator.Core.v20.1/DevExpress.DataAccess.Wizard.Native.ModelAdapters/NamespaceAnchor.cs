// Holds the namespace DevExpress.DataAccess.Wizard.Native.ModelAdapters that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Wizard.Native.ModelAdapters {
    internal static class NamespaceAnchor { }
}
