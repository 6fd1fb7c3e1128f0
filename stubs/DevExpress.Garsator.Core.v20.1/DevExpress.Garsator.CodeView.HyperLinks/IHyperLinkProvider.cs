// Stand-in for the code view's hyperlink provider (absent framework).
namespace DevExpress.Garsator.CodeView.HyperLinks {
    public interface IHyperLinkProvider {
        IHyperLink GetLink(HyperLinkProviderContext context);
    }
}
