// Stand-in for the rich-text engine's RtfDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class RtfDocumentImporterOptions : BaseOptions {
        public bool IgnoreDeletedText { get; set; }
        public string SourceUri { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
