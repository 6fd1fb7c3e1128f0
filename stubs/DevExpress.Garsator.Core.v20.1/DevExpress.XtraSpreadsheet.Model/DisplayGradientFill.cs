// Stand-in for the control suite's cell display gradient fill (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DisplayGradientFill {
    }
}
