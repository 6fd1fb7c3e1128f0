// Stand-in for the control suite's field info (absent framework).
namespace DevExpress.DataAccess.Excel {
    public class FieldInfo {
    }
}
