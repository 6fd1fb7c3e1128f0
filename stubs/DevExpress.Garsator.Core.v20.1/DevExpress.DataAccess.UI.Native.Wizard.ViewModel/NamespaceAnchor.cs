// Holds the namespace DevExpress.DataAccess.UI.Native.Wizard.ViewModel that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Native.Wizard.ViewModel {
    internal static class NamespaceAnchor { }
}
