// Stand-in for the control suite's filter editor property selector column model (absent framework).
namespace DevExpress.Garsator.Core.FilteringUI {
	public class PropertySelectorColumnModel {
	}
}
