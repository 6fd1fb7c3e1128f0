// Stand-in for the rich-text engine's OpenDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class OpenDocumentImporterOptions : BaseOptions {
        public string SourceUri { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
