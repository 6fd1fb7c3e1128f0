// Stand-in for the control suite's fill effects format cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FillEffectsFormatCellsViewModel {
    }
}
