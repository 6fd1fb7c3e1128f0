// Stand-in for the rich-text engine's document importer options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Import {
    public class DocumentImporterOptions : BaseOptions {
        public string SourceUri { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
