// Stand-in for the rich-text engine's DOC export compatibility options (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Export {
    public class DocDocumentExporterCompatibilityOptions : BaseOptions {
    }
}
