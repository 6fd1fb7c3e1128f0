// Stand-in for the rich-text engine's OpenDocumentExporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export.Html;
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class OpenDocumentExporterOptions : BaseOptions {
        public DocumentPropertyNames ExportedDocumentProperties { get; set; }
        public string TargetUri { get; set; }
    }
}
