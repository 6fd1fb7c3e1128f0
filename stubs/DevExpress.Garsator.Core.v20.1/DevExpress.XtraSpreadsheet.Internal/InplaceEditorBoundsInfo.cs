// Stand-in for the control suite's in-place editor bounds (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class InplaceEditorBoundsInfo {
        public System.Drawing.Rectangle EditorBounds { get; set; }
    }
}
