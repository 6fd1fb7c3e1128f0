// Stand-in for the control suite's conditional formatting "format cells based on values" type (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public enum ConditionalFormattingCellsBasedOnValuesType {
        Number,
        Percentage,
    }
}
