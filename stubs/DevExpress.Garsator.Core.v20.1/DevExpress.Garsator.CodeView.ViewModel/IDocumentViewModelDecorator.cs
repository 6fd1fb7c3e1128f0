// Stand-in for the code view's view model decorator (absent framework).
namespace DevExpress.Garsator.CodeView.ViewModel {
    public interface IDocumentViewModelDecorator {
        IDocumentViewModel DecoratedModel { get; }
    }
}
