// Stand-in for the control suite's data control item selector (absent framework).
namespace DevExpress.Garsator.Grid {
	public class DataControlItemsSelector {
	}
}
