// Stand-in for the file dialog window (absent from the part's sources); it implements the part's IDialogHost, so it cannot live in the stub assembly.
using System;
using System.ComponentModel;
using System.Windows;
namespace DevExpress.Garsator.Dialogs.Native {
    public class FileDialogWindow : Window, IDialogHost {
        public IntPtr Hwnd { get; }
        public event EventHandler ShowingDialog;
        public event EventHandler<CancelEventArgs> ClosingDialog;
        public bool GetDialogResult() {
            return default;
        }
        public void CloseDialog(bool dialogResult) {
        }
        public void AttachDialogController(DialogControllerBase dialogController) {
        }
        public void DetachDialogController() {
        }
    }
}
