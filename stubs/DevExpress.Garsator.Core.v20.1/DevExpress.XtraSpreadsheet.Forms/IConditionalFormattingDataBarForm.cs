// Stand-in for the control suite's data bar rule form contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public interface IConditionalFormattingDataBarForm {
        void Show();
    }
}
