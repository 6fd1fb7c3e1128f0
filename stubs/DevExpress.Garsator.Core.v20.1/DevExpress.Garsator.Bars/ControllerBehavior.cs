// Stand-in for the control suite's controller behavior (absent framework).
namespace DevExpress.Garsator.Bars {
	public class ControllerBehavior {
	}
}
