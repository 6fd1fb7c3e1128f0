// Stand-in for the rich-text engine's OpenXmlDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class OpenXmlDocumentImporterOptions : BaseOptions {
        public bool IgnoreDeletedText { get; set; }
        public bool IgnoreInsertedText { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
