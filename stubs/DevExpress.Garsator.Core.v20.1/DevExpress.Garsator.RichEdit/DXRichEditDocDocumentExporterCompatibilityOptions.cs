// Stand-in for the control suite's bindable DOC export compatibility options (absent framework).
using System.Windows;
using DevExpress.IxriVik.Export;
namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditDocDocumentExporterCompatibilityOptions : DXRichEditOptionsBase<DocDocumentExporterCompatibilityOptions> {
        protected override Freezable CreateInstanceCore() {
            return default;
        }
    }
}
