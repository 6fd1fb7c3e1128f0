// Stand-in for the control suite's automation peer of the spreadsheet's PopupColorEdit (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Automation {
    public class SpreadsheetPopupColorEditAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer {
        public SpreadsheetPopupColorEditAutomationPeer(System.Windows.FrameworkElement owner) : base(owner) {
        }
    }
}
