// Stand-in for the control suite's criteria operator (absent framework).
namespace DevExpress.Data.Filtering {
	public abstract class CriteriaOperator {
	}
}
