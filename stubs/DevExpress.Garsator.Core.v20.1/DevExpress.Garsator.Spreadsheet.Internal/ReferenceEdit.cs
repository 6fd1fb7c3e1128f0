// Stand-in for the control suite's spreadsheet reference editor (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ReferenceEdit : DevExpress.Garsator.Editors.ButtonEdit {
        public ReferenceEditController Controller { get; set; }
        public void SetReferenceEditFocus() {
        }
    }
}
