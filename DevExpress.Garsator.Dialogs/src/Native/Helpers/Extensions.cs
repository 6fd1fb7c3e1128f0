/*
 * Extension helpers that branch on the open-dialog mode and read the display texts of the shell
 * view's selected items, either as a sequence or joined into one string.
 */
using System;
using System.Linq;
using DevExpress.Dialogs.Core.Items;

namespace DevExpress.Garsator.Dialogs.Native.Helpers {
	static class Extensions {
		public static T Match<T>(this OpenFileDialogMode mode, Func<T> getFilesOpenMode, Func<T> getFoldersOpenMode) {
			switch(mode) {
				case OpenFileDialogMode.Files:
					return getFilesOpenMode();
				case OpenFileDialogMode.Folders:
					return getFoldersOpenMode();
			}
			// Reached only for a value outside Files and Folders, such as an integer cast to the
			// enum.
			throw new Exception("OpenMode");
		}
		public static System.Collections.Generic.IEnumerable<string> GetSelection(this Native.DialogControllerBase controller, SelectedTextMode selectedTextMode) {
			var selectedItems = controller.ShellModel.ViewController.SelectedItems;
			// A null selection gives an empty sequence instead of an exception.
			if(selectedItems == null) return Mvvm.Native.EmptyArray<string>.Instance;
			if(selectedTextMode == SelectedTextMode.OnlyFiles) {
				// OnlyFiles removes every item that is a shell folder; All keeps every item.
				selectedItems = selectedItems.Where(x => !(x is IShellObjectFolder));
			}
			return selectedItems.Select(x => x.DisplayText);
		}
		public static string GetSelectionText(this Native.DialogControllerBase controller, SelectedTextMode selectedTextMode) {
			var selection = controller.GetSelection(selectedTextMode);
			// One item returns its text bare; otherwise each text is quoted with a leading space
			// and joined by spaces, so a.txt and b.txt give ' "a.txt"  "b.txt"', and no items give
			// an empty string.
			return selection.Count() == 1 ?
				selection.Single() :
				string.Join(" ", selection.Select(x => string.Format(@" ""{0}""", x)));
		}
	}
}
