// Stand-in for the rich-text engine's PlainTextDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class PlainTextDocumentImporterOptions : BaseOptions {
        public bool AutoDetectEncoding { get; set; }
        public System.Text.Encoding Encoding { get; set; }
        public string SourceUri { get; set; }
    }
}
