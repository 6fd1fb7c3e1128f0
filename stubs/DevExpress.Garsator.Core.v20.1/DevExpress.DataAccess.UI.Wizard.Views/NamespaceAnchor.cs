// Holds the namespace DevExpress.DataAccess.UI.Wizard.Views that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Wizard.Views {
    internal static class NamespaceAnchor { }
}
