/*
 * Defines the base for common dialogs that, on Windows Vista or later, show a WPF window driven by
 * a dialog controller, and on older systems let a ShowDefaultDialog handler or the subclass's
 * stock dialog supply the result. The constructor builds the controller through the abstract
 * CreateDialogController and subscribes to its help requests. Help requests reach subscribers of
 * the legacy ICommonDialog event first, then HelpRequest. A show runs in a fixed order: create the
 * host, initialize the shell model with the host's handle, attach the controller, wait for the
 * result, detach, then destroy the shell model.
 */
using System;
using System.ComponentModel;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.Garsator.Dialogs.Native;
namespace DevExpress.Garsator.Dialogs {
	public class HelpRequestEventArgs : CancelEventArgs {
		public string HelpLink { get; set; }
		internal HelpRequestEventArgs(string helpLink) {
			HelpLink = helpLink;
		}
	}
	public class NotSupportedOsVersionEventArgs : EventArgs {
		public bool Handled { get; set; }
		public DXCommonDialog Dialog { get; private set; }
		public bool DialogResult { get; set; }
		internal NotSupportedOsVersionEventArgs(DXCommonDialog dialog) {
			Dialog = dialog;
		}
	}
	public abstract class DXCommonDialog : Microsoft.Win32.CommonDialog, ICommonDialog, IDisposable {
		public event HelpRequestEventHandler HelpRequest;
		/// <summary>
		/// Legacy ICommonDialog subscribers run before HelpRequest subscribers, and both receive
		/// the same args object, so a HelpLink or Cancel change made by an earlier handler is seen
		/// by later ones.
		/// </summary>
		void OnHelpRequested(object sender, HelpRequestEventArgs e) {
			RequestLegacyHelp(sender, e);
			if(HelpRequest != null)
				HelpRequest(this, e);
		}
		public event EventHandler<NotSupportedOsVersionEventArgs> ShowDefaultDialog;
		protected DialogControllerBase DialogController { get; private set; }
		public DXCommonDialog() {
			// This runs in the base constructor, so the derived override executes before any
			// derived constructor body; derived constructors such as DXFileDialog's rely on
			// DialogController already being set.
			DialogController = CreateDialogController();
			DialogController.HelpRequest += OnHelpRequested;
		}
		/// <summary>
		/// On Vista or later the DX dialog always runs. Otherwise ShowDefaultDialog handlers can
		/// set Handled and DialogResult to supply the result; if none sets Handled, the subclass's
		/// stock dialog is shown.
		/// </summary>
		protected sealed override bool RunDialog(System.IntPtr hwndOwner) {
			if(DevExpress.Dialogs.Core.Base.Helpers.OSHelper.IsWinVistaOrHigher)
				return RunDXDialog(hwndOwner);
			NotSupportedOsVersionEventArgs args = new NotSupportedOsVersionEventArgs(this);
			if(ShowDefaultDialog != null)
				ShowDefaultDialog(this, args);
			if(args.Handled)
				return args.DialogResult;
			return ShowDefaultCommonDialog(hwndOwner);
		}
		bool RunDXDialog(System.IntPtr hwndOwner) {
			IDialogHost dialogHost = CreateDialogHost(hwndOwner);
			// The shell model needs the host's window handle, so the host must exist before the
			// controller is attached; teardown undoes these steps in reverse order.
			DialogController.InitializeShellModel(dialogHost.Hwnd);
			dialogHost.AttachDialogController(DialogController);
			bool result = GetDialogResult(dialogHost);
			dialogHost.DetachDialogController();
			DialogController.DestroyShellModel();
			return result;
		}
		bool GetDialogResult(IDialogHost dialogHost) {
			return dialogHost.GetDialogResult();
		}
		#region ICommonDialog obsolete
		event EventHandler ICommonDialog.HelpRequest {
			add { LegacyHelpRequest += value; }
			remove { LegacyHelpRequest -= value; }
		}
		event EventHandler LegacyHelpRequest;
		void RequestLegacyHelp(object sender, EventArgs e) {
			if(LegacyHelpRequest != null)
				LegacyHelpRequest(this, e);
		}
		protected abstract IDialogHost CreateDialogHost(System.IntPtr hwndOwner);
		protected abstract bool ShowDefaultCommonDialog(IntPtr hwndOwner);
		#endregion
		#region ICommonDialog's members
		DialogResult ICommonDialog.ShowDialog() {
			return PlatformHelper.ConvertToDialogResult(ShowDialog());
		}
		DialogResult ICommonDialog.ShowDialog(object ownerWindow) {
			// An owner that is not a WPF Window is ignored, and the dialog is shown without an
			// owner.
			System.Windows.Window window = ownerWindow as System.Windows.Window;
			if(window != null)
				return PlatformHelper.ConvertToDialogResult(ShowDialog(window));
			return PlatformHelper.ConvertToDialogResult(ShowDialog());
		}
		/// <summary>
		/// Dispose does nothing, so callers may dispose the dialog freely.
		/// </summary>
		void IDisposable.Dispose() { }
		#endregion
		protected abstract DevExpress.Garsator.Dialogs.Native.DialogControllerBase CreateDialogController();
	}
}
