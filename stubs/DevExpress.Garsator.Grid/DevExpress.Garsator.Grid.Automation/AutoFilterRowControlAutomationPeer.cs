// Stand-in for the control suite's auto filter row automation peer (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Automation {
	public class AutoFilterRowControlAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
		public AutoFilterRowControlAutomationPeer(FrameworkElement owner) : base(owner) { }
	}
}
