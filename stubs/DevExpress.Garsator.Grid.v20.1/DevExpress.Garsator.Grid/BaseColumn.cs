// Stand-in for the control suite's grid column base (absent framework).
namespace DevExpress.Garsator.Grid {
    public class BaseColumn {
    }
}
