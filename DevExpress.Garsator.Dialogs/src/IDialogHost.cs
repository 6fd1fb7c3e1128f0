/*
 * Contract for a window that hosts a dialog: its native handle, reading and setting the result,
 * show and close events, and attaching or detaching one dialog controller.
 */
using System;
using System.ComponentModel;

using DevExpress.Garsator.Dialogs.Native;

namespace DevExpress.Garsator.Dialogs {
	public delegate void HelpRequestEventHandler(object sender, HelpRequestEventArgs e);
	public interface IDialogHost {
		IntPtr Hwnd { get; }
		bool GetDialogResult();
		void CloseDialog(bool dialogResult);
		event EventHandler ShowingDialog;
		/// <summary>
		/// Uses CancelEventArgs, so a handler can set Cancel to ask that the close be stopped.
		/// </summary>
		event EventHandler<CancelEventArgs> ClosingDialog;
		void AttachDialogController(DialogControllerBase dialogController);
		void DetachDialogController();
	}
}
