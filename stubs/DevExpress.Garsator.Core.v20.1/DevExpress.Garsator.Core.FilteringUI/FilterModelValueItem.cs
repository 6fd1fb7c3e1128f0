// Stand-in for the control suite's filter value item (absent framework).
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilterModelValueItem {
	}
}
