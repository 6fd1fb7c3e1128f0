// Stand-in for the rich-text engine's MhtDocumentExporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export.Html;
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class MhtDocumentExporterOptions : HtmlDocumentExporterOptions {
    }
}
