/*
 * Folder-selection dialog whose settings are stored on a FolderBrowserDialogController. The
 * selected path and the starting folder share the controller's InitialDirectory. On systems where
 * the DX window is not used, the same settings are copied into a Windows Forms
 * FolderBrowserDialog.
 */
using System;
using System.Windows;
using DevExpress.Dialogs.Core.Localization;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Garsator.Dialogs.Native;
using SWF = System.Windows.Forms;
namespace DevExpress.Garsator.Dialogs {
	public class DXFolderBrowserDialog : DXCommonDialog, IFolderBrowserDialog {
		public bool ShowNewFolderButton {
			get { return FolderBroserController.ShowNewFolderButton; }
			set { FolderBroserController.ShowNewFolderButton = value; }
		}
		public string SelectedPath {
			// The selected path lives in the controller's InitialDirectory, so a value set before
			// showing becomes the starting folder and is also where the result is read from.
			get { return DialogController.InitialDirectory; }
			set { DialogController.InitialDirectory = value; }
		}
		public Environment.SpecialFolder RootFolder {
			get { return FolderBroserController.RootFolder; }
			set { FolderBroserController.RootFolder = value; }
		}
		public string Description {
			get { return FolderBroserController.Description; }
			set { FolderBroserController.Description = value; }
		}
		FolderBrowserDialogController FolderBroserController {
			get { return (FolderBrowserDialogController)DialogController; }
		}
		/// <summary>
		/// The base constructor creates the controller through CreateDialogController, so the
		/// properties are usable as soon as construction ends.
		/// </summary>
		public DXFolderBrowserDialog() { }
		FolderBrowserDialogController CreateFolderBrowserController() {
			return new FolderBrowserDialogController();
		}
		protected sealed override DialogControllerBase CreateDialogController() {
			return CreateFolderBrowserController();
		}
		public override void Reset() {
			// Only the controller is reset; this class holds no state of its own.
			FolderBroserController.Reset();
		}
		protected override IDialogHost CreateDialogHost(System.IntPtr hwndOwner) {
			FolderBrowserWindow window = new FolderBrowserWindow() {
				Title = DialogsLocalizer.GetString(DialogsStringId.DialogCaption_SelectFolder),
				WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
				WindowStyle = WindowStyle.ToolWindow,
				ShowInTaskbar = false,
			};
			PlatformHelper.UpdateByOwner(window, hwndOwner);
			return window;
		}
		protected override bool ShowDefaultCommonDialog(System.IntPtr hwndOwner) {
			// Fallback path: the current settings are copied into the Windows Forms dialog, and
			// the owner handle is wrapped so that dialog can be parented to it.
			SWF.FolderBrowserDialog folderBrowserDialog = new SWF.FolderBrowserDialog {
				ShowNewFolderButton = ShowNewFolderButton,
				Description = Description,
				RootFolder = RootFolder,
				SelectedPath = SelectedPath
			};
			return PlatformHelper.ConvertFromDialogResult(folderBrowserDialog.ShowDialog(new Win32WindowWrapper(hwndOwner)));
		}
	}
}
