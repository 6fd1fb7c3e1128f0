/*
 * Hosts the insert or remove cells layout defined in its markup. The constructor only loads that
 * markup and sets no data context, so its bindings depend on what the host supplies.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Security.Principal;
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Garsator.Spreadsheet.Localization;
	using DevExpress.Garsator.Spreadsheet.Model;
	using DevExpress.Data.Utils;
	using DevExpress.XtraSpreadsheet.Model;
	using DevExpress.Garsator.Editors.Settings;
	using DevExpress.XtraSpreadsheet;
	using DevExpress.Garsator.Editors;
	public partial class InsertRemoveCellsControl : UserControl {
		public InsertRemoveCellsControl() {
			this.InitializeComponent();
		}
	}
}
