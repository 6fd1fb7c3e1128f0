// Stand-in for the control suite's columnar data (absent framework).
namespace DevExpress.DataAccess.Native {
    public class ColumnarData {
    }
}
