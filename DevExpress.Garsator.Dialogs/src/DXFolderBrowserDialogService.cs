/*
 * Folder-browser dialog service whose factory method returns a DXFolderBrowserDialog, so the base
 * service drives the DX folder dialog.
 */
using System.Windows;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Garsator.Dialogs {
	public class DXFolderBrowserDialogService : FolderBrowserDialogService, IFolderBrowserDialogService {
		protected override IFolderBrowserDialog CreateFolderBrowserDialog() {
			return new DXFolderBrowserDialog();
		}
	}
}
