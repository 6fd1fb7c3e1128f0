// Stand-in for the control suite's unprotect workbook dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class UnprotectWorkbookViewModel {
    }
}
