// Stand-in for the control suite's function arguments dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FunctionArgumentsViewModel {
    }
}
