// Stand-in for the rich-text engine's DocDocumentExporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export.Html;
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class DocDocumentExporterOptions : BaseOptions {
        public DocDocumentExporterCompatibilityOptions Compatibility { get; set; }
        public DocumentPropertyNames ExportedDocumentProperties { get; set; }
        public string TargetUri { get; set; }
    }
}
