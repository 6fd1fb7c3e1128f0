/*
 * A protected-range manager dialog that first runs the base button handling, then closes itself
 * when the result is Cancel.
 */
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class ProtectedRangeManagerDXDialog : CustomDXDialog {
		public ProtectedRangeManagerDXDialog(string title) : base(title) { }
		protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {			
			base.OnButtonClick(result, messageBoxResult);
			if (messageBoxResult == MessageBoxResult.Cancel)
				Close();
		}
	}
}
