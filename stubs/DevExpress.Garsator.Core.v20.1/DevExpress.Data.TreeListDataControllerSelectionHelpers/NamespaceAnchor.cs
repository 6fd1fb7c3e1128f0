// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Data.TreeListDataControllerSelectionHelpers {
    internal static class NamespaceAnchor { }
}
