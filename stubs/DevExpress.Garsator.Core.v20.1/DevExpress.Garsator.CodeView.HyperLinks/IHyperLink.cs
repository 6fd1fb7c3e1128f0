// Stand-in for the code view's hyperlink (absent framework).
namespace DevExpress.Garsator.CodeView.HyperLinks {
    public interface IHyperLink {
        void Execute();
    }
}
