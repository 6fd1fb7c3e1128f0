// Stand-in for the control suite's sparkline model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class ModelSparkline {
    }
}
