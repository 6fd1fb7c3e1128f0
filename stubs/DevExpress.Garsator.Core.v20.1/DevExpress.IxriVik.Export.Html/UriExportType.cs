// Stand-in for the rich-text engine's URI export type (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum UriExportType {
        Relative
    }
}
