// Stand-in for the control suite's reference editor position type (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ReferenceEditPositionType {
        Bottom,
        Center,
        ConditionalFormattingRule,
        DataValidation,
        NameValue,
        SelectionListClosed,
        SelectionNum,
        SetControlPosition,
        Side,
        SingleCell
    }
}
