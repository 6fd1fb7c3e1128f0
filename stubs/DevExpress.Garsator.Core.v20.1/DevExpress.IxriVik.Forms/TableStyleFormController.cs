// Stand-in for the rich-text engine's table style form controller (absent framework).
using DevExpress.Garsator.RichEdit;
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public class TableStyleFormController {
        public TableStyleFormController(RichEditControl control, FormControllerParameters parameters) {
        }
        public IRichEditControl Control { get; set; }
        public DocumentModel Model { get; set; }
        public TableStyleFormControllerParameters Parameters { get; set; }
        public TableCellProperties TableCellProperties { get; set; }
        public ITableBorders CurrentBorders { get; set; }
        public TableStyle TableSourceStyle { get; set; }
        public TableStyle IntermediateTableStyle { get; set; }
        public string StyleName { get; set; }
        public CharacterProperties CharacterProperties { get; set; }
        public ParagraphProperties ParagraphProperties { get; set; }
        public void FillTempRichEdit(IRichEditControl control) {
        }
        public bool IsValidName(string name) {
            return default;
        }
        public MergedCharacterProperties GetMergedCharacterProperties() {
            return default;
        }
        public void CopyCharacterPropertiesFromMerged(MergedCharacterProperties properties) {
        }
        public MergedParagraphProperties GetMergedParagraphProperties() {
            return default;
        }
        public void CopyParagraphPropertiesFromMerged(MergedParagraphProperties properties) {
        }
        public TabFormattingInfo GetTabInfo() {
            return default;
        }
        public void SetTabs(TabFormattingInfo tabInfo) {
        }
        public void ChangeConditionalCurrentAlignmentValue(VerticalAlignment verticalAlignment, ParagraphAlignment paragraphAlignment) {
        }
        public int GetShadingInfoIndex(System.Drawing.Color color) {
            return default;
        }
        public void ChangeConditionalCurrentValue<T>(object accessor, T value) {
        }
        public void ChangeConditionalStyleType(ConditionalTableStyleFormattingTypes type) {
        }
        public void SetParentStyle<T>(T style, T parentStyle) {
        }
        public void ApplyChanges() {
        }
    }
}
