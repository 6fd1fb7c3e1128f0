// Makes the report designer's diagram services namespace exist; part 003 imports it but takes no type from it.
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Native.Services {
    internal static class NamespaceAnchor { }
}
