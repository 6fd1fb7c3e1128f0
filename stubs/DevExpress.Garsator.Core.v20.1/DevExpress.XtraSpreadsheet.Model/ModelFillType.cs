// Stand-in for the control suite's fill kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ModelFillType {
        Pattern
    }
}
