// Anchors a namespace the parts import but take no type from (absent framework).
namespace DevExpress.Data.DataControllerSelectionHelpers {
    internal static class NamespaceAnchor { }
}
