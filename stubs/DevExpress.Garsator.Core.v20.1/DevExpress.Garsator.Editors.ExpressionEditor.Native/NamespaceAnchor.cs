// Holds the namespace DevExpress.Garsator.Editors.ExpressionEditor.Native that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.Editors.ExpressionEditor.Native {
    internal static class NamespaceAnchor { }
}
