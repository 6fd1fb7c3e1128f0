// Stand-in for the control suite's reference editor controller (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ReferenceEditController {
        public bool IsCollapsed { get; set; }
        public DevExpress.XtraSpreadsheet.Forms.ReferenceEditSelectionMode SelectionMode { get; set; }
    }
}
