// Stand-in for the control suite's colorscale rule preview info (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ColorScaleConditionalFormattingViewInfo : IConditionalFormattingViewInfo {
        public DevExpress.XtraSpreadsheet.Model.ConditionalFormattingType Type { get; set; }
        public System.Collections.Generic.List<int> OwnerIndexes { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CellRange Reference { get; set; }
    }
}
