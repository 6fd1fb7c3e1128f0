// Stand-in for the control suite's spreadsheet document model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Holds workbook state in plain settable properties. GetService always returns default, so no
    /// service is found. BeginUpdate and EndUpdate do nothing in this stub, unlike the library,
    /// which groups changes made between them.
    /// </summary>
    public class DocumentModel : DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat> {
        public DevExpress.Office.Layout.DocumentLayoutUnitConverter LayoutUnitConverter { get; set; }
        public bool AllowCjkCorrection { get; set; }
        public bool UseSystemFontQuality { get; set; }
        public DocumentCache Cache { get; set; }
        public StyleSheet StyleSheet { get; set; }
        public DevExpress.Office.Model.OfficeTheme OfficeTheme { get; set; }
        public System.Drawing.Color SkinBackColor { get; set; }
        public bool ShowReferenceSelection { get; set; }
        public bool ReferenceEditMode { get; set; }
        public event System.EventHandler DocumentCleared;
        public bool IsSetContentMode { get; set; }
        public Worksheet ActiveSheet { get; set; }
        public DocumentHistory History { get; set; }
        public T GetService<T>() { return default; }
        public void BeginUpdate() {
        }
        public void EndUpdate() {
        }
        public WorkbookDataContext DataContext { get; set; }
        public System.Drawing.Color SkinForeColor { get; set; }
        public UIBorderInfoRepository UiBorderInfoRepository { get; set; }
        public DevExpress.XtraSpreadsheet.Internal.SpreadsheetClipboardWithDelayedRendering Clipboard { get; set; }
        public DevExpress.Office.DocumentLayoutUnit LayoutUnit { get; set; }
        public DevExpress.Office.DocumentModelUnitToLayoutUnitConverter ToDocumentLayoutUnitConverter { get; set; }
        public int ActiveSheetIndex { get; set; }
        public System.Collections.Generic.List<Worksheet> Sheets { get; set; }
        public SheetOrderCollection SheetOrderCollection { get; set; }
    }
}
