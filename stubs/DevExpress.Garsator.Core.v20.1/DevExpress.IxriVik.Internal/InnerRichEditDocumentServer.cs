// Stand-in for the rich-text engine's inner document server (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Internal {
    public class InnerRichEditDocumentServer {
        public DocumentModel DocumentModel { get; set; }
        public void RaiseUpdateUI() {
        }
    }
}
