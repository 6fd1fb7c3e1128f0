// Stand-in for the control suite's create defined names from selection dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class CreateDefinedNamesFromSelectionViewModel {
    }
}
