// Stand-in for the control suite's filter view table info (absent framework).
namespace DevExpress.DataAccess.Native.Filtering {
    public class FilterViewTableInfo {
    }
}
