// Stand-in for the control suite's automation peer of the spreadsheet's SpinEdit (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Automation {
    public class SpreadsheetSpinEditAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
        public SpreadsheetSpinEditAutomationPeer(System.Windows.FrameworkElement owner) : base(owner) {
        }
    }
}
