/*
 * Distinguishes folder-browser and file-browser contexts for new folders, with None as the zero
 * default.
 */
namespace DevExpress.Garsator.Dialogs.Native {
	enum NewFolderContext {
		None,
		FolderBrowser,
		FileBrowser
	}
}
