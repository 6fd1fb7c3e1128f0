// Stand-in for the code view's hyperlink lookup context (absent framework).
using System.Threading;
namespace DevExpress.Garsator.CodeView.HyperLinks {
    public class HyperLinkProviderContext {
        public HyperLinkProviderContext(IDocument document, int position, CancellationToken cancellationToken) { }
    }
}
