// Stand-in for the rich-text engine's document exporter options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Export {
    public class DocumentExporterOptions : BaseOptions {
        public DocumentPropertyNames ExportedDocumentProperties { get; set; }
        public string TargetUri { get; set; }
    }
}
