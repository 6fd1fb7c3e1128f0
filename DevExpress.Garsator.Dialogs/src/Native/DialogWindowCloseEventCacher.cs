/*
 * Event data for closing a dialog. The closing args carry the pending result and a Cancel flag
 * that stops the close. The closed args carry only the final result.
 */
using System;
using System.ComponentModel;

namespace DevExpress.Garsator.Dialogs.Native {
    internal class DialogClosingEventArgs : CancelEventArgs {
        public bool DialogResult { get; private set; }
        internal DialogClosingEventArgs(bool dialogResult) {
            DialogResult = dialogResult;
        }
    }
    internal class DialogClosedEventArgs : EventArgs {
        public bool DialogResult { get; private set; }
        internal DialogClosedEventArgs(bool dialogResult) {
            DialogResult = dialogResult;
        }
    }
}
