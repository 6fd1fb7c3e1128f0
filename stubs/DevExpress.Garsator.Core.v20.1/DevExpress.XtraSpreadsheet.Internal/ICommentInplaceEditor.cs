// Stand-in for the control suite's comment in-place editor contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public interface ICommentInplaceEditor {
        string Text { get; set; }
        int SelectionLength { get; }
        event System.EventHandler SelectionChanged;
        void Activate();
        void Deactivate();
        void SetBackColor(System.Drawing.Color color);
        void SetBounds(System.Drawing.Rectangle bounds);
        void SetFocus();
        void SetSelection();
        void Cut();
        void Copy();
        void Paste();
    }
}
