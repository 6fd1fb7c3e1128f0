// Stand-in for the control suite's cell in-place editor base (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class GarsatorCellInplaceEditorBase : System.Windows.Controls.TextBox {
        public bool IsGettingFocus { get; set; }
    }
}
