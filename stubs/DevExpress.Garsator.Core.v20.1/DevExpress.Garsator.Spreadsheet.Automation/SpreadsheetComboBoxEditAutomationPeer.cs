// Stand-in for the control suite's automation peer of the spreadsheet's ComboBoxEdit (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Automation {
    public class SpreadsheetComboBoxEditAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
        public SpreadsheetComboBoxEditAutomationPeer(System.Windows.FrameworkElement owner) : base(owner) {
        }
    }
}
