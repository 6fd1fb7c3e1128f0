// Stand-in for the control suite's function argument dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FunctionArgumentViewModel {
    }
}
