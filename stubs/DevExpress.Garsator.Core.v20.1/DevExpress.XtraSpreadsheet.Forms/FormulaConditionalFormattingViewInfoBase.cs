// Stand-in for the control suite's formula rule preview info (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public abstract class FormulaConditionalFormattingViewInfoBase : IConditionalFormattingViewInfo {
        public DevExpress.XtraSpreadsheet.Model.ConditionalFormattingType Type { get; set; }
        public object Format { get; set; }
        public System.Collections.Generic.List<int> OwnerIndexes { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CellRange Reference { get; set; }
    }
}
