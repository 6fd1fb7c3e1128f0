// Stand-in for the control suite's filter value node (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FilterValueNode {
    }
}
