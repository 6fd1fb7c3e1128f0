// Stand-in for the control suite's chart placement kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ChartPlaceType {
        NewSheet,
        ObjectIn
    }
}
