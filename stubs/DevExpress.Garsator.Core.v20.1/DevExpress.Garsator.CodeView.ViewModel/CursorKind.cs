// Stand-in for the code view's caret kind (absent framework).
namespace DevExpress.Garsator.CodeView.ViewModel {
    public enum CursorKind {
    }
}
