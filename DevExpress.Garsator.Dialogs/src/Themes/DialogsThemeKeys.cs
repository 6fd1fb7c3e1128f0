/*
 * Keys for theme styles of dialog windows, file and folder browser windows, and each item view
 * mode.
 */
namespace DevExpress.Garsator.Dialogs.Themes {
	public enum DialogsThemeKeys {
		DialogWindowStyle,
		FileDialogWindowStyle,
		FolderBrowserWindowStyle,
		DetailsViewStyle,
		TilesViewStyle,
		ListViewStyle,
		ContentViewStyle,
		SmallIconViewStyle,
		IconViewStyle
	}
}
