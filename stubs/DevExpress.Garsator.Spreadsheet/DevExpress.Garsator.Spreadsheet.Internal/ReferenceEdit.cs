// Stand-in for the reference editor of the spreadsheet assembly, which the part's XAML names in its own clr-namespace (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ReferenceEdit : DevExpress.Garsator.Editors.ButtonEdit, System.IDisposable {
        public ReferenceEditController Controller { get; set; }
        public bool Activated { get; set; }
        public DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType PositionType { get; set; }
        public string EditValuePrefix { get; set; }
        public bool IncludeSheetName { get; set; }
        public bool SuppressActiveSheetChanging { get; set; }
        public event System.EventHandler ActivatedChanged;
        public event System.EventHandler<CollapsedChangedEventArgs> CollapsedChanged;
        public void SetReferenceEditFocus() {
        }
        public void Dispose() {
        }
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl SpreadsheetControl { get; set; }
        public object NullValue { get; set; }
        public int InitialSheetIndex { get; set; }
        public void ForceEditValueChanged() {
        }
        public bool IsCollapsed { get; set; }
    }
}
