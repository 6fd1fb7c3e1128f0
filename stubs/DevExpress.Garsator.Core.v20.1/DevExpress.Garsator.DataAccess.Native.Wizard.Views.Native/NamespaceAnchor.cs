// Holds the namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views.Native that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.DataAccess.Native.Wizard.Views.Native {
    internal static class NamespaceAnchor { }
}
