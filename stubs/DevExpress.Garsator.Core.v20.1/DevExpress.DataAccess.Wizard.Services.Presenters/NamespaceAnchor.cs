// Holds the namespace DevExpress.DataAccess.Wizard.Services.Presenters that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Wizard.Services.Presenters {
    internal static class NamespaceAnchor { }
}
