// Stand-in for the control suite's base navigation automation peer (absent framework).
namespace DevExpress.Garsator.Bars.Automation {
	public class BaseNavigationAutomationPeer {
	}
}
