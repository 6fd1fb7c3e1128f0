// Holds the namespace DevExpress.DataAccess.UI.Native.ReportDesignIntegration that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Native.ReportDesignIntegration {
    internal static class NamespaceAnchor { }
}
