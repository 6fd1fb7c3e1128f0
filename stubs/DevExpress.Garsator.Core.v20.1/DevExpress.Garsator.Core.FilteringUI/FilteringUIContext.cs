// Stand-in for the control suite's filtering UI context (absent framework).
namespace DevExpress.Garsator.Core.FilteringUI {
	public class FilteringUIContext {
	}
}
