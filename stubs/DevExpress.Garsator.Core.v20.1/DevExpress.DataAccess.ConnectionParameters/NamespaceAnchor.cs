// Holds the namespace DevExpress.DataAccess.ConnectionParameters that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.ConnectionParameters {
    internal static class NamespaceAnchor { }
}
