// Stand-in for the control suite's gradient fill kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ModelGradientFillType {
        Linear
    }
}
