// Stand-in for the control suite's iconset rule preview info (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class IconSetConditionalFormattingViewInfo : IConditionalFormattingViewInfo {
        public DevExpress.XtraSpreadsheet.Model.ConditionalFormattingType Type { get; set; }
        public System.Collections.Generic.List<int> OwnerIndexes { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CellRange Reference { get; set; }
    }
}
