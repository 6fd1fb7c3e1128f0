// Stand-in for the control suite's automation peer of a header item (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Automation {
    public class HeaderItemAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
        public HeaderItemAutomationPeer(System.Windows.FrameworkElement owner) : base(owner) {
        }
    }
}
