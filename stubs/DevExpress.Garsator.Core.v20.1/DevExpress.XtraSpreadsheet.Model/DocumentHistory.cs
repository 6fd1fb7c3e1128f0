// Stand-in for the control suite's document undo history (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DocumentHistory {
        public void DisableHistory() {
        }
        public void EnableHistory() {
        }
    }
}
