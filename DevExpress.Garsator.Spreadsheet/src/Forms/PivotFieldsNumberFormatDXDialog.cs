/*
 * Shows pivot field settings in a dialog whose Yes button is relabelled as a number-format button.
 * Pressing it runs PivotTableNumberFormatCommand from the current format index. The returned index
 * is stored in the field-settings view model, or in the data-field-settings view model when no
 * field-settings model was given. Other buttons keep the base dialog behaviour, and the
 * number-format button is hidden when the cache field's shared items report
 * ContainsSemiMixedTypes.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class PivotFieldsNumberFormatDXDialog : CustomDXDialog {
		PivotTableNumberFormatViewModel viewModelNF;
		FieldSettingsPivotTableViewModel viewModelFS;
		DataFieldSettingsPivotTableViewModel viewModelDFS;
		public PivotFieldsNumberFormatDXDialog(string title, PivotTableNumberFormatViewModel viewModelNF,
			FieldSettingsPivotTableViewModel viewModelFS, DataFieldSettingsPivotTableViewModel viewModelDFS)
			: base(title) {
			this.viewModelNF = viewModelNF;
			this.viewModelFS = viewModelFS;
			this.viewModelDFS = viewModelDFS;
		}
		public override bool HasCustomFooter { get { return true; } }
		/// <summary>
		/// Alias for the base Yes button, which here opens the number-format command.
		/// </summary>
		Button ShowNumberFormatDialog { get { return YesButton; } }
		/// <summary>
		/// Cache field chosen by the field-settings view model's FieldIndex; it can only be read
		/// when viewModelFS is not null.
		/// </summary>
		DevExpress.XtraSpreadsheet.Model.IPivotCacheField pivotCacheField {
			get { return viewModelFS.PivotTable.Cache.CacheFields[viewModelFS.FieldIndex]; }
		}
		protected override void ApplyDialogButtonProperty() {
			base.ApplyDialogButtonProperty();
			SetButtonVisibilities(true, true, true, false, false);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupButton(ShowNumberFormatDialog, SpreadsheetControlStringId.Caption_PivotTableFieldsNumberFormat);
			InitializeBtnNumberFormat();
			this.InitializeButtons(ShowNumberFormatDialog);
		}
		void SetupButton(Button button, SpreadsheetControlStringId stringId) {
			if (button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
		void InitializeBtnNumberFormat() {
			// With no field-settings model, the button keeps the visibility its template gives it.
			if (viewModelFS != null)
				this.ShowNumberFormatDialog.Visibility = pivotCacheField.SharedItems.ContainsSemiMixedTypes ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
		}
		protected override void OnButtonClick(bool? result, System.Windows.MessageBoxResult messageBoxResult) {
			// Yes is handled here and never reaches the base handler, so the number-format action
			// takes the place of the base Yes handling.
			if (messageBoxResult == System.Windows.MessageBoxResult.Yes && this.ShowNumberFormatDialog != null) {
				if (viewModelFS != null)
					viewModelFS.NumberFormatIndex = ShowPivotTableNumberFormatForm(viewModelNF.Control, viewModelFS.NumberFormatIndex);
				else
					viewModelDFS.NumberFormatIndex = ShowPivotTableNumberFormatForm(viewModelNF.Control, viewModelDFS.NumberFormatIndex);
			}
			else
				base.OnButtonClick(result, messageBoxResult);
		}
		/// <summary>
		/// Starts the command at numberFormatIndex and returns the command's NumberFormatIndex as
		/// it stands after Execute.
		/// </summary>
		int ShowPivotTableNumberFormatForm(ISpreadsheetControl control, int numberFormatIndex) {
			PivotTableNumberFormatCommand cmd = new PivotTableNumberFormatCommand(control, numberFormatIndex);
			cmd.Execute();
			return cmd.NumberFormatIndex;
		}
	}
}
