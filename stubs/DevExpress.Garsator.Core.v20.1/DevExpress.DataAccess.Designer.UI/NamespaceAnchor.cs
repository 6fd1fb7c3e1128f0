// Holds the namespace DevExpress.DataAccess.Designer.UI that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.Designer.UI {
    internal static class NamespaceAnchor { }
}
