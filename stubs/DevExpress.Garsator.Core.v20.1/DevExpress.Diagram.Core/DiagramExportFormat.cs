// Stand-in for the diagram core's export format (absent framework).
using System;
namespace DevExpress.Diagram.Core {
    public enum DiagramExportFormat {
        BMP,
        GIF,
        JPEG,
        PNG
    }
}
