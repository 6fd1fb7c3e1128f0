// Stand-in for the control suite's cell in-place editor contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface ICellInplaceEditor {
        bool AllowDisposingWithSpreadsheet { get; }
        bool Focused { get; }
        bool CurrentEditable { get; set; }
        bool Registered { get; set; }
        bool WrapText { get; set; }
        int SelectionStart { get; }
        int SelectionLength { get; }
        System.Drawing.Color BackColor { get; set; }
        IFormulaAutoCompletePresenter GetFormulaAutoCompletePresenter();
        void SetInitialText(string text, bool inputByKeyboard);
    }
}
