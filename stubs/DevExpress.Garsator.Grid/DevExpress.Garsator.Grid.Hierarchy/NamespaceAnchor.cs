// Stand-in holder for a namespace that part 013 imports but takes no type from (absent framework).
namespace DevExpress.Garsator.Grid.Hierarchy {
    internal static class NamespaceAnchor { }
}
