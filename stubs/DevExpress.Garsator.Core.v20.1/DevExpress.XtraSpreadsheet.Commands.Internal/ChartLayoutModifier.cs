// Stand-in for the control suite's chart layout modifier (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands.Internal {
    public class ChartLayoutModifier {
    }
}
