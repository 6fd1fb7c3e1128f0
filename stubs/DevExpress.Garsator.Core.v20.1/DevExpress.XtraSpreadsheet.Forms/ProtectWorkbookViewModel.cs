// Stand-in for the control suite's protect workbook dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ProtectWorkbookViewModel {
    }
}
