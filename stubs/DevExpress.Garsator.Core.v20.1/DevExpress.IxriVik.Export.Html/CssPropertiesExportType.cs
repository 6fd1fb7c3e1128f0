// Stand-in for the rich-text engine's CSS properties export type (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum CssPropertiesExportType {
        Style
    }
}
