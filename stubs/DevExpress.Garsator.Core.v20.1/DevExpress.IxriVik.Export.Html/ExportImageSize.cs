// Stand-in for the rich-text engine's export image size (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum ExportImageSize {
        Auto
    }
}
