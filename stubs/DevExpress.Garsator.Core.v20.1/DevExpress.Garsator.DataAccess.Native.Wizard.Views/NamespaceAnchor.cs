// Holds the namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views {
    internal static class NamespaceAnchor { }
}
