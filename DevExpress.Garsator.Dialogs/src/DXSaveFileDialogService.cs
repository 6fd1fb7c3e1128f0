/*
 * Save-file dialog service whose factory returns a DXSaveFileDialog, so the base service drives
 * the DX save dialog.
 */
using DevExpress.Mvvm.UI;
using DevExpress.Utils.CommonDialogs;
namespace DevExpress.Garsator.Dialogs {
	public class DXSaveFileDialogService : SaveFileDialogService {
		protected override IFileDialog CreateFileDialogAdapter() {
			return new DXSaveFileDialog();
		}
	}
}
