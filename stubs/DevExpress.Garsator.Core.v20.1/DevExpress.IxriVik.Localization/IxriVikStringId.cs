// Stand-in for the rich-text engine's localized string ids (absent framework).
namespace DevExpress.IxriVik.Localization {
    public enum IxriVikStringId {
        Msg_DeleteTableStyle,
        StyleAlreadyExists,
        StyleNameCanNotBeEmpty,
        TableConditionalStyleTypeBottomLeftCell,
        TableConditionalStyleTypeBottomRightCell,
        TableConditionalStyleTypeEvenBandedColumns,
        TableConditionalStyleTypeEvenBandedRows,
        TableConditionalStyleTypeFirstColumn,
        TableConditionalStyleTypeFirstRow,
        TableConditionalStyleTypeLastColumn,
        TableConditionalStyleTypeLastRow,
        TableConditionalStyleTypeOddBandedColumns,
        TableConditionalStyleTypeOddBandedRows,
        TableConditionalStyleTypeTopLeftCell,
        TableConditionalStyleTypeTopRightCell,
        TableConditionalStyleTypeWholeTable,
        TextBoxAlignmentBottomCenter,
        TextBoxAlignmentBottomLeft,
        TextBoxAlignmentBottomRight,
        TextBoxAlignmentCenterCenter,
        TextBoxAlignmentCenterLeft,
        TextBoxAlignmentCenterRight,
        TextBoxAlignmentTopCenter,
        TextBoxAlignmentTopLeft,
        TextBoxAlignmentTopRight
    }
}
