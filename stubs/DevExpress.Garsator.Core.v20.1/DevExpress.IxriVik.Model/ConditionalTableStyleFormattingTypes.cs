// Stand-in for the rich-text engine's conditional table style type (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum ConditionalTableStyleFormattingTypes {
        WholeTable,
        FirstRow,
        LastRow,
        FirstColumn,
        LastColumn,
        OddRowBanding,
        EvenRowBanding,
        OddColumnBanding,
        EvenColumnBanding,
        TopLeftCell,
        TopRightCell,
        BottomLeftCell,
        BottomRightCell
    }
}
