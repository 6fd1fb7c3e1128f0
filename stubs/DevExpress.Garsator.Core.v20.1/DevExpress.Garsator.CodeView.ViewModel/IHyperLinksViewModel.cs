// Stand-in for the code view's hyperlinks view model (absent framework).
using System.Collections.Generic;
using System.Windows.Input;
using DevExpress.Garsator.CodeView.HyperLinks;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public interface IHyperLinksViewModel : IDocumentViewModel {
        IEnumerable<IHyperLinkProvider> Providers { get; }
        IHyperLink ActiveLink { get; }
        Cursor Cursor { get; }
    }
}
