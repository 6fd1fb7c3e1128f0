// Stand-in for the control suite's rename sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class RenameSheetViewModel {
    }
}
