// Stand-in for the control suite's grid view behavior (absent framework).
namespace DevExpress.Garsator.Grid {
    public class DataViewBehavior {
    }
}
