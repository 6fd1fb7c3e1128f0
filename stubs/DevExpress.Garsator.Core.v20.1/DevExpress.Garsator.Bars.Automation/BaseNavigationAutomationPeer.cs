// Stand-in for the control suite's navigation automation peer base (absent framework).
using System.Windows;
using System.Windows.Automation.Peers;

namespace DevExpress.Garsator.Bars.Automation {
	public class BaseNavigationAutomationPeer : FrameworkElementAutomationPeer {
		public BaseNavigationAutomationPeer(FrameworkElement owner) : base(owner) { }
	}
}
