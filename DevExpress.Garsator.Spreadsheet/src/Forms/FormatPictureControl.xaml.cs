/*
 * Configures a picture-format panel. Size and crop spin editors get a shared display format and
 * ranges taken from the view model, and the rotation controls follow its RotationEnabled flag. The
 * reset buttons hand off to the view model. The brightness and contrast track bars receive
 * automation names and descriptions through a chain of Loaded handlers, because their inner
 * template parts exist only after loading.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Office.Localization;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Automation;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatPictureControl : UserControl {
		readonly FormatPictureViewModel viewModel;
		string formatString;
		decimal maxSizeValue;
		/// <summary>
		/// SetupEditors must run after InitializeComponent, since it touches named editors created
		/// there.
		/// </summary>
		public FormatPictureControl(FormatPictureViewModel viewModel) {
			this.viewModel = viewModel;
			this.DataContext = viewModel;
			InitializeComponent();
			SetupEditors();
		}
		/// <summary>
		/// formatString and maxSizeValue must be set before the editors are configured, because
		/// SetupSpinEdit reads them. The format keeps up to two decimals and appends the localized
		/// unit abbreviation, so 2.50 shows as 2.5 and 3.14159 as 3.14, each followed by that
		/// abbreviation.
		/// </summary>
		void SetupEditors() {
			this.formatString = "{0:0.##}" + OfficeLocalizer.GetString(DevExpress.Office.Design.Internal.UIUnit.UnitAbbreviationDictionary[viewModel.DefaultUnit]);
			this.maxSizeValue = (decimal)viewModel.MaxSizeValueInUIUnits;
			this.lblRotation.IsEnabled = viewModel.RotationEnabled;
			this.edtRotation.IsEnabled = viewModel.RotationEnabled;
			SetupSizeSpinEdit(edtHeight);
			SetupSizeSpinEdit(edtWidth);
			SetupCropSpinEdit(edtCropLeft);
			SetupCropSpinEdit(edtCropRight);
			SetupCropSpinEdit(edtCropTop);
			SetupCropSpinEdit(edtCropBottom);
		}
		void SetupSizeSpinEdit(SpinEdit spinEdit) {
			SetupSpinEdit(spinEdit, 0, this.maxSizeValue);
		}
		/// <summary>
		/// Crop values may be negative. With a maximum of 20, a crop editor accepts -20 to 20,
		/// while a size editor accepts 0 to 20.
		/// </summary>
		void SetupCropSpinEdit(SpinEdit spinEdit) {
			SetupSpinEdit(spinEdit, -this.maxSizeValue, this.maxSizeValue);
		}
		void SetupSpinEdit(SpinEdit spinEdit, decimal minValue, decimal maxValue) {
			spinEdit.DisplayFormatString = this.formatString;
			spinEdit.MinValue = minValue;
			spinEdit.MaxValue = maxValue;
		}
		void btnResetSizeTab_Click(object sender, RoutedEventArgs e) {
			viewModel.ResetSizesTab();
		}
		void btnResetPictureTab_Click(object sender, RoutedEventArgs e) {
			viewModel.ResetPictureTab();
		}
		void brightnessTrackBar_EditorActivated(object sender, RoutedEventArgs e) {
			SubscribeEditorControl(brightnessTrackBar);
		}
		void contrastTrackBar_EditorActivated(object sender, RoutedEventArgs e) {
			SubscribeEditorControl(contrastTrackBar);
		}
		/// <summary>
		/// If no EditorControl named PART_Content is found, nothing is subscribed and this track
		/// bar's parts are not set up here.
		/// </summary>
		void SubscribeEditorControl(TrackBarEdit trackBarEdit) {
			EditorControl control = LayoutHelper.FindElementByName(trackBarEdit, "PART_Content") as EditorControl;
			if(control != null )
				control.Loaded += editorControl_Loaded;
		}
		/// <summary>
		/// The control's DataContext must be the owning TrackBarEdit, or the cast throws. Its inner
		/// editor is hooked next, and this handler detaches itself so it runs once.
		/// </summary>
		void editorControl_Loaded(object sender, RoutedEventArgs e) {
			EditorControl control = (EditorControl)sender;
			TrackBarEdit trackBarEdit = (TrackBarEdit)control.DataContext;
			trackBarEdit.EditCore.Loaded += OnInnerEditorLoaded;
			control.Loaded -= editorControl_Loaded;
		}
		/// <summary>
		/// The inner editor must be a RangeEditBasePanel whose DataContext is the TrackBarEdit.
		/// Detaching afterwards keeps the setup from repeating on later loads.
		/// </summary>
		void OnInnerEditorLoaded(object sender, RoutedEventArgs e) {
			RangeEditBasePanel panel = (RangeEditBasePanel)sender;
			TrackBarEdit trackBarEdit = (TrackBarEdit)panel.DataContext;
			SetupTrackBar(trackBarEdit);
			panel.Loaded -= OnInnerEditorLoaded;
		}
		/// <summary>
		/// Each branch names five template parts. Any track bar other than brightness takes the
		/// contrast branch, and that branch always targets contrastTrackBar.
		/// </summary>
		void SetupTrackBar(TrackBarEdit trackBarEdit) {
			if (trackBarEdit == this.brightnessTrackBar) {
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_LeftStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_RightStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_Thumb", SpreadsheetControlStringId.Caption_FormatPictureBrightness, SpreadsheetControlStringId.Caption_FormatPictureControlBrightnessThumbDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "left", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "right", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessButtonDescription);
			}
			else {
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_LeftStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_RightStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_Thumb", SpreadsheetControlStringId.Caption_FormatPictureContrast, SpreadsheetControlStringId.Caption_FormatPictureControlContrastThumbDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "left", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "right", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastButtonDescription);
			}
		}
	}
}
