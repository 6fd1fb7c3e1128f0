// Stand-in for the control suite's dialog window (absent framework).
namespace DevExpress.Garsator.Core {
    public class DXDialog : System.Windows.Window {
        /// <summary>
        /// The title is not stored here, so the window's Title is never set and no buttons are
        /// created.
        /// </summary>
        public DXDialog(string title) {
        }
        public DXDialog(string title, DialogButtons dialogButtons) {
        }
        public System.Windows.Controls.Button OkButton { get; set; }
        public System.Windows.Controls.Button CancelButton { get; set; }
        public System.Windows.Controls.Button YesButton { get; set; }
        public System.Windows.Controls.Button NoButton { get; set; }
        public System.Windows.Controls.StackPanel Footer { get; set; }
        protected virtual void ApplyDialogButtonProperty() {
        }
        protected void SetButtonVisibilities(bool yes, bool no, bool ok, bool cancel, bool apply) {
        }
        protected virtual void OnButtonClick(bool? result, System.Windows.MessageBoxResult messageBoxResult) {
        }
        protected virtual void OnClose() {
        }
    }
}
