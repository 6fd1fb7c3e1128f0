// Stand-in for the control suite's top10 filter dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class Top10FilterViewModel {
    }
}
