// Holds the namespace DevExpress.DataAccess.UI.Wizard.Services that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Wizard.Services {
    internal static class NamespaceAnchor { }
}
