// Stand-in for the control suite's filter behavior (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public class FilterBehavior {
    }
}
