// Stand-in for the control suite's popup control contract (absent framework).
namespace DevExpress.Garsator.Bars {
	public interface IPopupControl {
	}
}
