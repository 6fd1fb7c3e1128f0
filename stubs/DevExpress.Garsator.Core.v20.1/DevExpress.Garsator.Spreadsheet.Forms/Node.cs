// Stand-in for the control suite's filter tree node (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class Node {
        public Node(DevExpress.XtraSpreadsheet.Forms.FilterValueNode item) {
        }
        public string Text { get; set; }
        protected virtual void CheckTreeLeaf(bool isChecked) {
        }
    }
}
