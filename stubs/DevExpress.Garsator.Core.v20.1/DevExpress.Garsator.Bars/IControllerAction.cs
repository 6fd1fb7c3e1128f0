// Stand-in for the control suite's i controller action (absent framework).
namespace DevExpress.Garsator.Bars {
	public interface IControllerAction {
	}
}
