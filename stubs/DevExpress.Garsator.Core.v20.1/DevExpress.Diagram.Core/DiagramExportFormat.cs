// Stand-in for the diagram core's image export formats (absent framework).
namespace DevExpress.Diagram.Core {
    public enum DiagramExportFormat {
        PNG,
        JPEG,
        BMP,
        GIF
    }
}
