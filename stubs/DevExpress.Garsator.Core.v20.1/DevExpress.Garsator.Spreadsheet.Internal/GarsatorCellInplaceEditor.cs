// Stand-in for the control suite's cell in-place editor control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class GarsatorCellInplaceEditor : GarsatorCellInplaceEditorBase {
        public bool CurrentEditable { get; set; }
    }
}
