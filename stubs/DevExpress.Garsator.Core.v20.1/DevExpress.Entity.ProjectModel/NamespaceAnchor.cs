// Holds the namespace DevExpress.Entity.ProjectModel that the data-access part imports; the absent framework fills it.
namespace DevExpress.Entity.ProjectModel {
    internal static class NamespaceAnchor { }
}
