// Stand-in for the control suite's group dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class GroupViewModel {
    }
}
