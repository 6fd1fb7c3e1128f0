// Stand-in for the control suite's conditional formatting rule preview info contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public interface IConditionalFormattingViewInfo {
        DevExpress.XtraSpreadsheet.Model.ConditionalFormattingType Type { get; }
        System.Collections.Generic.List<int> OwnerIndexes { get; }
        DevExpress.XtraSpreadsheet.Model.CellRange Reference { get; }
    }
}
