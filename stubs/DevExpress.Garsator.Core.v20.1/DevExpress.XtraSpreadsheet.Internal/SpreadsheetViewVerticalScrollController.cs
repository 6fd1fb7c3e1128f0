// Stand-in for the control suite's spreadsheet view vertical scroll controller (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public abstract class SpreadsheetViewVerticalScrollController {
        protected SpreadsheetViewVerticalScrollController(SpreadsheetView view) {
        }
        public DevExpress.Office.Internal.IScrollBarAdapter ScrollBarAdapter { get; set; }
        protected internal virtual void ApplyNewScrollValue(int value) {
        }
        protected internal virtual void ApplyNewScrollValueToScrollEventArgs(DevExpress.Portable.PortableScrollEventArgs e, int value) {
        }
        protected internal virtual int CalculateScrollDelta(DevExpress.Portable.PortableScrollEventArgs e) { return default; }
        protected internal virtual bool IsScrollTypeValid(DevExpress.Portable.PortableScrollEventArgs e) { return default; }
    }
}
