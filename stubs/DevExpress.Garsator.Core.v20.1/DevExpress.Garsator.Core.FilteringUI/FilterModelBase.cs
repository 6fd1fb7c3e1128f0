// Stand-in for the control suite's filter model base (absent framework).
namespace DevExpress.Garsator.Core.FilteringUI {
	public abstract class FilterModelBase {
	}
}
