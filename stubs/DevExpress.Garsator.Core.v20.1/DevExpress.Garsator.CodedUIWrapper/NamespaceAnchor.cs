// Stand-in holder for the control suite's UI test wrapper namespace, which the part imports but takes no type from (absent framework).
namespace DevExpress.Garsator.CodedUIWrapper {
    internal static class NamespaceAnchor { }
}
