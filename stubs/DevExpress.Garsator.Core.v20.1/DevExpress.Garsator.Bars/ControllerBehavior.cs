// Stand-in for the control suite's bar controller behavior (absent framework).
namespace DevExpress.Garsator.Bars {
	public class ControllerBehavior {
	}
}
