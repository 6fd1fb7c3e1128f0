// Stand-in for the printing system's page-to-XAML renderer (absent framework).
using System.IO;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraPrinting.XamlExport {
    public class BrickPageVisualizer {
        public BrickPageVisualizer(TextMeasurementSystem textMeasurementSystem) { }
        public Stream SaveToStream(PSPage page, int pageIndex, int pageCount) { return default; }
    }
}
