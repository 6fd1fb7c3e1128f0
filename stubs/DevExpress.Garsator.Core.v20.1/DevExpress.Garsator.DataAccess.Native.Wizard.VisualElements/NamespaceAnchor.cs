// Holds the namespace DevExpress.Garsator.DataAccess.Native.Wizard.VisualElements that the data-access part imports; the absent framework fills it.
namespace DevExpress.Garsator.DataAccess.Native.Wizard.VisualElements {
    internal static class NamespaceAnchor { }
}
