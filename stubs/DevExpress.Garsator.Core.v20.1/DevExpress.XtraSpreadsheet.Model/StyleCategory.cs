// Stand-in for the control suite's cell style category (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum StyleCategory {
        Custom,
        GoodBadAndNeutral,
        DataAndModel,
        TitlesAndHeadings,
        ThemedCellStyles,
        NumberFormat
    }
}
