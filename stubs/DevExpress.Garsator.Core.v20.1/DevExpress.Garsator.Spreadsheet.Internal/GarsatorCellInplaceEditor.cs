// Stand-in for the control suite's cell in-place editor control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class GarsatorCellInplaceEditor : System.Windows.Controls.TextBox {
        public bool CurrentEditable { get; set; }
    }
}
