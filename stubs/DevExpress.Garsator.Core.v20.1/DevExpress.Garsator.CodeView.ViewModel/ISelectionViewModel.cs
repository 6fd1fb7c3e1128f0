// Stand-in for the code view's selection view model (absent framework).
using System.Windows.Input;
namespace DevExpress.Garsator.CodeView.ViewModel {
    public interface ISelectionViewModel : IDocumentViewModel {
        ICommand SelectAll { get; }
        ICommand CopySelectedText { get; }
        ICommand ResetSelection { get; }
        ICommand MoveCursorLeft { get; }
        ICommand MoveCursorRight { get; }
        ICommand MoveCursorDown { get; }
        ICommand MoveCursorUp { get; }
        ICommand MoveCursorToLineStart { get; }
        ICommand MoveCursorToLineEnd { get; }
        ICommand MoveCursorToPrevToken { get; }
        ICommand MoveCursorToNextToken { get; }
        ICommand MoveCursorToDocumentStart { get; }
        ICommand MoveCursorToDocumentEnd { get; }
        ICommand MoveCursorPageUp { get; }
        ICommand MoveCursorPageDown { get; }
        ICommand MoveCursorToPageStart { get; }
        ICommand MoveCursorToPageEnd { get; }
        ICommand ExpandSelectionLeft { get; }
        ICommand ExpandSelectionRight { get; }
        ICommand ExpandSelectionUp { get; }
        ICommand ExpandSelectionDown { get; }
        ICommand ExpandSelectionLineStart { get; }
        ICommand ExpandSelectionLineEnd { get; }
        ICommand ExpandSelectionPrevToken { get; }
        ICommand ExpandSelectionNextToken { get; }
        ICommand ExpandSelectionDocumentStart { get; }
        ICommand ExpandSelectionDocumentEnd { get; }
        ICommand ExpandSelectionPageUp { get; }
        ICommand ExpandSelectionPageDown { get; }
        ICommand ExpandSelectionPageStart { get; }
        ICommand ExpandSelectionPageEnd { get; }
        bool HasCursor { get; }
        int SelectionStart { get; }
        int SelectionEnd { get; }
        Span Selection { get; }
        int CursorPosition { get; }
        CursorKind CursorKind { get; }
    }
}
