/*
 * Chooses whether GetSelection keeps only items that are not shell folders or every selected item.
 */
namespace DevExpress.Garsator.Dialogs.Native {
	public enum SelectedTextMode {
		OnlyFiles,
		All
	}
}
