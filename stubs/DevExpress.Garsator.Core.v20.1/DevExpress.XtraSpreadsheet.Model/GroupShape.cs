// Stand-in for the control suite's group shape (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class GroupShape {
    }
}
