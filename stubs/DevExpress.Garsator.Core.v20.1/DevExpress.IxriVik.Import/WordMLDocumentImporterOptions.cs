// Stand-in for the rich-text engine's WordMLDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class WordMLDocumentImporterOptions : BaseOptions {
        public bool IgnoreParseErrors { get; set; }
        public string SourceUri { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
