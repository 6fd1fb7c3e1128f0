// Stand-in for the control suite's grid data view base (absent framework).
namespace DevExpress.Garsator.Grid {
    public class GridDataViewBase : DataViewBase {
    }
}
