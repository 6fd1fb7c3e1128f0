/*
 * Selects whether the open dialog works with files or with folders; Match maps each value to its
 * own callback.
 */
namespace DevExpress.Garsator.Dialogs {
	public enum OpenFileDialogMode {
		Files, Folders
	}
}
