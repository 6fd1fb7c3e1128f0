// Stand-in for the control suite's filter criteria (absent framework).
namespace DevExpress.Data.Filtering {
    public class CriteriaOperator {
    }
}
