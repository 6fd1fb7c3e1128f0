/*
 * Declares the combo box editor type that the number format settings register and create.
 */
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Internal;
using DevExpress.Garsator.Editors.Popups;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class SpreadsheetChangeNumberFormatComboBoxEdit : ComboBoxEdit {
	}
}
