// Stand-in for the control suite's in-place editor controller (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class InplaceEditorController {
        public bool IsActive { get; set; }
        public int InitialSheetIndex { get; set; }
        public void OnKeyDown(DevExpress.Portable.Input.PortableKeyEventArgs e) {
        }
    }
}
