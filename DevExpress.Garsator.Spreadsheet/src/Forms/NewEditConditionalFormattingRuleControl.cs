/*
 * Drives the new or edit conditional formatting rule form and its color scale section. The rule
 * control binds to the rule view model and registers itself as that view model's data bar form. It
 * wires five reference editors to the spreadsheet control and detaches them again when the window
 * closes. It can find and show its enclosing modeless dialog, and it copies settings back from a
 * negative value and axis view model. The color scale control sizes its editors to their item
 * lists and refreshes point colors for number or percentage types. It also paints a gradient
 * preview from the low, optional middle and high colors.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Documents;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.Garsator.Spreadsheet.Localization;
	using DevExpress.Office.Internal;
	using DevExpress.Spreadsheet;
	using DevExpress.XtraSpreadsheet;
	using DevExpress.XtraSpreadsheet.Model;
	public partial class NewEditConditionalFormattingRuleControl : ReferenceEditBaseControl, IConditionalFormattingDataBarForm {
		readonly ConditionalFormattingRuleViewModelBase viewModel;
		/// <summary>
		/// These hold editors owned by the nested formatCellsThatContain and
		/// formulaDetermineWhichCellsFormat sections, so OnWindowClosed can detach them from the
		/// spreadsheet control.
		/// </summary>
		ReferenceEdit firstValueRangeOperators;
		ReferenceEdit secondValueRangeOperators;
		ReferenceEdit valueCompareOperators;
		ReferenceEdit specificText;
		ReferenceEdit formula;
		/// <summary>
		/// DataContext and the field are set before InitializeComponent, so bindings created while
		/// the markup loads already find the view model. Editor and width setup come after it,
		/// because they read named children that exist only once the markup is loaded.
		/// </summary>
		public NewEditConditionalFormattingRuleControl(ConditionalFormattingRuleViewModelBase viewModel) : base(viewModel) {
			DataContext = viewModel;
			this.viewModel = viewModel;
			InitializeComponent();
			viewModel.ConditionalFormattingDataBarForm = this;
			InintializeReferenceEditors(viewModel.Control);
			SetFormatStyleControlsWidth();
		}
		internal ConditionalFormattingRuleViewModelBase ViewModel { get { return viewModel; } }
		/// <summary>
		/// All five editors get the same setup: each is attached to the control, configured with
		/// single-cell positioning, "=" and two false flags, then subscribed. An editor added here
		/// also needs its SpreadsheetControl cleared in OnWindowClosed.
		/// </summary>
		void InintializeReferenceEditors(ISpreadsheetControl control) {
			firstValueRangeOperators = formatCellsThatContain.edtFirstValueRangeOperators;
			firstValueRangeOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(firstValueRangeOperators, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.SingleCell, "=", false, false);
			SubscribeReferenceEdit(firstValueRangeOperators);
			secondValueRangeOperators = formatCellsThatContain.edtSecondValueRangeOperators;
			secondValueRangeOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(secondValueRangeOperators, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.SingleCell, "=", false, false);
			SubscribeReferenceEdit(secondValueRangeOperators);
			valueCompareOperators = formatCellsThatContain.edtValueCompareOperators;
			valueCompareOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(valueCompareOperators, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.SingleCell, "=", false, false);
			SubscribeReferenceEdit(valueCompareOperators);
			specificText = formatCellsThatContain.edtSpecificText;
			specificText.SpreadsheetControl = control;
			SetUpReferenceEditor(specificText, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.SingleCell, "=", false, false);
			SubscribeReferenceEdit(specificText);
			formula = formulaDetermineWhichCellsFormat.edtFormula;
			formula.SpreadsheetControl = control;
			SetUpReferenceEditor(formula, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.SingleCell, "=", false, false);
			SubscribeReferenceEdit(formula);
		}
		/// <summary>
		/// Each editor's SpreadsheetControl is cleared before the base handling, so the editors
		/// stop referring to the control once the window has closed.
		/// </summary>
		protected override void OnWindowClosed() {
			firstValueRangeOperators.SpreadsheetControl = null;
			secondValueRangeOperators.SpreadsheetControl = null;
			valueCompareOperators.SpreadsheetControl = null;
			specificText.SpreadsheetControl = null;
			formula.SpreadsheetControl = null;
			base.OnWindowClosed();
		}
		/// <summary>
		/// List&lt;string&gt; is a reference type, so the custom icon set caption is added to the
		/// list object the view model property returned, not to a copy. All four combo boxes are
		/// then measured against that one list.
		/// </summary>
		void SetFormatStyleControlsWidth() {
			List<string> formatStyleTypeList = viewModel.FormatCellsBasedOnValuesTypeList;
			formatStyleTypeList.Add(GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsCustom));
			WidthMeasurer.SetDesiredWidth(new DevExpress.Garsator.Editors.ComboBoxEdit[] {colorScaleControl.edtFormatStyle, dataBarControl.edtFormatStyle, iconSetsControl.edtFormatStyle, iconSetsControl.edtIconSetRules},
				formatStyleTypeList);
			// The width comes from the measured format style box, but GridUnitType.Auto makes the
			// column size itself to its content.
			iconSetsControl.editorColumn.Width = new GridLength(iconSetsControl.edtFormatStyle.Width, GridUnitType.Auto);
		}
		/// <summary>
		/// Walks up the visual tree one parent at a time and returns the first ModelessDXDialog it
		/// meets; this may be the element passed in.
		/// </summary>
		public DevExpress.Garsator.Spreadsheet.Internal.ModelessDXDialog GetDialog(DependencyObject control) {
			var dxDialog = control as DevExpress.Garsator.Spreadsheet.Internal.ModelessDXDialog;
			if(dxDialog != null)
				return dxDialog;
			return GetDialog(VisualTreeHelper.GetParent(control)); ;
		}
		/// <summary>
		/// The preview is refreshed after the format cells form call returns, so it shows the
		/// format chosen there.
		/// </summary>
		void btnFormat_Click(object sender, RoutedEventArgs e) {
			((ConditionalFormattingRuleViewModelBase)DataContext).ShowConditionalFormattingFormatCellsForm();
			preview.RefreshPreview();
		}
		/// <summary>
		/// The search starts at Parent, not at this control.
		/// </summary>
		public void Show() {
			GetDialog(Parent).Show();
		}
		/// <summary>
		/// Each "same as positive" flag becomes the inverse of the incoming "different" flag. A
		/// negative color is copied only when it differs; otherwise the old one stays. For example,
		/// if the fill is not different, IsNegativeFillColorSameAsPositive becomes true and
		/// NegativeValueFillColor is left unchanged.
		/// </summary>
		public void Update(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel) {
			this.viewModel.IsNegativeFillColorSameAsPositive = !viewModel.IsNegativeFillColorHasDifferentFromPositive;
			if(viewModel.IsNegativeFillColorHasDifferentFromPositive)
				this.viewModel.NegativeValueFillColor = viewModel.NegativeValueFillColor;
			this.viewModel.IsNegativeBorderColorSameAsPositive = !viewModel.IsNegativeBorderColorHasDifferentFromPositive;
			if(viewModel.IsNegativeBorderColorHasDifferentFromPositive)
				this.viewModel.NegativeValueBorderColor = viewModel.NegativeValueBorderColor;
			// The flags are checked in the order Automatic, CellMidpoint, None. If none is set,
			// AxisPosition keeps its old value, while AxisColor below is copied in every case.
			if(viewModel.IsAutomaticAxisPosition)
				this.viewModel.AxisPosition = DevExpress.XtraSpreadsheet.Model.ConditionalFormattingDataBarAxisPosition.Automatic;
			else if(viewModel.IsCellMidpointAxisPosition)
				this.viewModel.AxisPosition = DevExpress.XtraSpreadsheet.Model.ConditionalFormattingDataBarAxisPosition.CellMidpoint;
			else if(viewModel.IsNoneAxisPosition)
				this.viewModel.AxisPosition = DevExpress.XtraSpreadsheet.Model.ConditionalFormattingDataBarAxisPosition.None;
			this.viewModel.AxisColor = viewModel.AxisColor;
		}
	}
	public partial class ConditionalFormattingColorScaleControl : UserControl {
		public ConditionalFormattingColorScaleControl() {
			InitializeComponent();
		}
		ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
		/// <summary>
		/// Widths depend on the value type lists of the new view model, so they are measured again
		/// on each DataContext change.
		/// </summary>
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			SetEditorsWidth();
		}
		/// <summary>
		/// Each value type box is measured against its own list. The low point box's resulting
		/// width is then copied to all six value and color editors, so the whole grid lines up with
		/// that one box.
		/// </summary>
		void SetEditorsWidth() {
			WidthMeasurer.SetDesiredWidth(new DevExpress.Garsator.Editors.ComboBoxEdit[] {edtLowPointValueType, edtMidPointValueType, edtHighPointValueType},
				 new System.Collections.IEnumerable[] { ViewModel.LowPointValueTypeList, ViewModel.MiddlePointValueTypeList, ViewModel.HighPointValueTypeList });
			double desiredWidth = edtLowPointValueType.Width;
			edtLowPointValue.Width = desiredWidth;
			edtMidPointValue.Width = desiredWidth;
			edtHighPointValue.Width = desiredWidth;
			edtLowPointColor.Width = desiredWidth;
			edtMidPointColor.Width = desiredWidth;
			edtHighPointColor.Width = desiredWidth;
		}
		/// <summary>
		/// The handler is attached to the view model that is current at Loaded time; a later
		/// DataContext change does not move it.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			SubscribeEvents();
		}
		void SubscribeEvents() {
			ViewModel.FormatCellsBasedOnValuesTypeChanged += OnFormatCellsBasedOnValuesTypeChanged;
		}
		/// <summary>
		/// Only the number and percentage types call UpdatePointsColorValues; every other type
		/// skips the call.
		/// </summary>
		void OnFormatCellsBasedOnValuesTypeChanged(object sender, EventArgs e) {
			if(ViewModel.FormatCellsBasedOnValuesType == ConditionalFormattingCellsBasedOnValuesType.Number || ViewModel.FormatCellsBasedOnValuesType == ConditionalFormattingCellsBasedOnValuesType.Percentage)
				ViewModel.UpdatePointsColorValues();
		}
		/// <summary>
		/// Paints on this control over the area of the preview element. That area is found by
		/// mapping the preview's top-left corner into this control's coordinates and using the
		/// preview's actual size.
		/// </summary>
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			Rect bounds = new Rect(GetPosition(preview), new Size(preview.ActualWidth, preview.ActualHeight));
			drawingContext.DrawRectangle(GetGradientBrush(), null, bounds);
		}
		/// <summary>
		/// With a middle point the brush uses three stops; without one it blends from low to high.
		/// Both brushes run left to right along the vertical middle (y = 0.5).
		/// </summary>
		LinearGradientBrush GetGradientBrush() {
			if(ViewModel.ConditionalFormattingHasMiddlePointColorScale) return GetGradientBrushCore();
			return new LinearGradientBrush(ToMediaColor(ViewModel.LowPointColor), ToMediaColor(ViewModel.HighPointColor), new Point(0.0, 0.5), new Point(1.0, 0.5));
		}
		/// <summary>
		/// Stops at offsets 0, 0.5 and 1 put the middle color at the center; on a preview 200
		/// pixels wide it sits at x = 100.
		/// </summary>
		LinearGradientBrush GetGradientBrushCore() {
			LinearGradientBrush outputBrush = new LinearGradientBrush();
			outputBrush.StartPoint = new Point(0.0, 0.5);
			outputBrush.EndPoint = new Point(1.0, 0.5);
			outputBrush.GradientStops.Add(CreateGradientStop(ToMediaColor(ViewModel.LowPointColor), 0.0));
			outputBrush.GradientStops.Add(CreateGradientStop(ToMediaColor(ViewModel.MiddlePointColor), 0.5));
			outputBrush.GradientStops.Add(CreateGradientStop(ToMediaColor(ViewModel.HighPointColor), 1.0));
			return outputBrush;
		}
		GradientStop CreateGradientStop(Color pointColor, double offset) {
			GradientStop gradientStop = new GradientStop();
			gradientStop.Color = pointColor;
			gradientStop.Offset = offset;
			return gradientStop;
		}
		Point GetPosition(Visual element) {
			GeneralTransform t = element.TransformToAncestor(this);
			Point p = t.Transform(new Point(0, 0));
			return p;
		}
		/// <summary>
		/// A null color yields a default Color, which is empty, so both null and empty map to
		/// opaque black, ARGB (255,0,0,0). Any other color is copied channel by channel; for
		/// example, Red gives (255,255,0,0).
		/// </summary>
		Color ToMediaColor(System.Drawing.Color? color) {
			if(color.GetValueOrDefault().IsEmpty)
				return System.Windows.Media.Color.FromArgb(System.Drawing.Color.Black.A, System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B);
			return System.Windows.Media.Color.FromArgb(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
		}
		/// <summary>
		/// Changing any point color only invalidates the visual, so OnRender rebuilds the brush
		/// from the view model's current colors.
		/// </summary>
		void LowPointColorChanged(object sender, RoutedEventArgs e) {
			InvalidateVisual();
		}
		void MiddlePointColorChanged(object sender, RoutedEventArgs e) {
			InvalidateVisual();
		}
		void HighPointColorChanged(object sender, RoutedEventArgs e) {
			InvalidateVisual();
		}
	}
}
