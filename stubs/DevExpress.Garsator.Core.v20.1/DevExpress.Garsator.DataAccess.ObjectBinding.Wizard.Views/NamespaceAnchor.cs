// Holds the namespace DevExpress.Garsator.DataAccess.ObjectBinding.Wizard.Views that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.DataAccess.ObjectBinding.Wizard.Views {
    internal static class NamespaceAnchor { }
}
