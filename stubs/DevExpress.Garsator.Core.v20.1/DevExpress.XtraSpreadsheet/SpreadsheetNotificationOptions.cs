// Stand-in for the control suite's notifying engine options base (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public abstract class SpreadsheetNotificationOptions {
        public event System.EventHandler<DevExpress.Utils.Controls.BaseOptionChangedEventArgs> Changed;
        public virtual void Reset() {
        }
    }
}
