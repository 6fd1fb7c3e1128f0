// Stand-in for the code view's highlighting kind (absent framework).
namespace DevExpress.Garsator.CodeView.Highlighting {
    public enum HighlightingKind {
        Background
    }
}
