// Stand-in for the control suite's move or copy sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class MoveOrCopySheetViewModel {
    }
}
