// Stand-in for the code view's document options provider (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentOptionsProvider {
    }
}
