// Holds the namespace DevExpress.DataAccess.Wizard.Extensions that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Wizard.Extensions {
    internal static class NamespaceAnchor { }
}
