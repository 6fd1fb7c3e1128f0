// Stand-in for the control suite's picture drawing object (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Picture {
    }
}
