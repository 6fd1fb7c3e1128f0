// Holds the namespace DevExpress.DataAccess.UI.Native.ReportDesignIntegration.Extensions that the data-access part imports; the absent framework fills it.
namespace DevExpress.DataAccess.UI.Native.ReportDesignIntegration.Extensions {
    internal static class NamespaceAnchor { }
}
