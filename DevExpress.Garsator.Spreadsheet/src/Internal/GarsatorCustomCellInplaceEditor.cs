/*
 * Hosts spreadsheet cell editors built from editor settings. GarsatorCustomCellInplaceEditor is a
 * panel: SetSettings builds and hooks the inner BaseEdit, Activate adds it as a child, SetBounds
 * places it in scaled coordinates, Text converts through the spreadsheet culture, and Close
 * unhooks it and refocuses the SpreadsheetControl found on Loaded. A selection requested before
 * the inner edit has focus is stored and applied once it gets focus. The date and combo subclasses
 * commit an open popup before text is read. GarsatorDataValidationInplaceEditor is a combo box
 * listing allowed values that runs spreadsheet commands when its popup closes.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Office.Drawing;
	using DevExpress.XtraSpreadsheet.Model;
	using DevExpress.Office.Drawing.Internal;
	using DevExpress.XtraSpreadsheet.Localization;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Editors.Settings;
	using DevExpress.Garsator.Utils;
	using DevExpress.XtraSpreadsheet.Internal;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.Portable.Input;
	using DevExpress.Office.Utils;
	using System.Windows.Input;
	using DevExpress.Office.History.Internal;
	using DevExpress.Spreadsheet;
	using DevExpress.Office.Model;
	using DevExpress.Export.Xl;
	using DevExpress.Office.Extensions;
	using DevExpress.XtraSpreadsheet.Commands;
	
	/// <summary>
	/// The inner edit is null until SetSettings and again after Dispose, and most members use it,
	/// so SetSettings must come first.
	/// </summary>
	public class GarsatorCustomCellInplaceEditor : Panel, ICellInplaceEditor {
		CustomCellInplaceEditorType type;
		SpreadsheetControl control;
		Rect editorRect;
		BaseEdit edit;
		int selectionStart;
		int selectionLength;
		EventHandler onEditorSelectionChanged;
		EventHandler onGotFocus;
		EventHandler onLostFocus;
		DevExpress.XtraSpreadsheet.Model.TextChangedEventHandler onEditorTextChanged;
		/// <summary>
		/// When false, SetInitialText ignores text that comes from keyboard input.
		/// </summary>
		bool forceInitialText = true;

		public GarsatorCustomCellInplaceEditor() {
			ResetSelectionProperties();
			Loaded += OnLoaded;
		}
		public string Text { get { return GetText(); } set { SetText(value); } }
		public System.Drawing.Color ForeColor { get; set; }
		/// <summary>
		/// Hidden rather than Collapsed keeps the panel's layout space.
		/// </summary>
		public bool IsVisible { get { return Visibility == System.Windows.Visibility.Visible; } set { Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden; } }
		#region ICellInplaceEditor
		bool ICellInplaceEditor.AllowDisposingWithSpreadsheet { get { return true; } }
		bool ICellInplaceEditor.Focused { get { return edit.IsFocused; } }
		bool ICellInplaceEditor.CurrentEditable { get; set; }
		bool ICellInplaceEditor.Registered { get; set; }
		bool ICellInplaceEditor.WrapText { get { return false; } set { } }
		int ICellInplaceEditor.SelectionStart { get { return GetSelectionStart(); } }
		int ICellInplaceEditor.SelectionLength { get { return GetSelectionLength(); } }
		System.Drawing.Color ICellInplaceEditor.BackColor { 
			get { return System.Drawing.Color.Transparent; } 
			// The getter always reports Transparent, whatever brush was set.
			set { edit.Background = new System.Windows.Media.SolidColorBrush(value.ToWpfColor()); } 
		}
		#endregion

		public event DevExpress.XtraSpreadsheet.Model.TextChangedEventHandler EditorTextChanged { add { onEditorTextChanged += value; } remove { onEditorTextChanged -= value; } }
		protected internal virtual void RaiseEditorTextChanged(string text) {
			if (onEditorTextChanged != null) {
				DevExpress.XtraSpreadsheet.Model.TextChangedEventArgs args = new DevExpress.XtraSpreadsheet.Model.TextChangedEventArgs(text);
				onEditorTextChanged(this, args);
			}
		}
		public event EventHandler EditorSelectionChanged { add { onEditorSelectionChanged += value; } remove { onEditorSelectionChanged -= value; } }
		protected internal virtual void RaiseEditorSelectionChanged() {
			if (onEditorSelectionChanged != null)
				onEditorSelectionChanged(this, new EventArgs());
		}
		public event EventHandler GotFocus { add { onGotFocus += value; } remove { onGotFocus -= value; } }
		protected internal virtual void RaiseGotFocus() {
			if (onGotFocus != null)
				onGotFocus(this, new EventArgs());
		}
		public event EventHandler LostFocus { add { onLostFocus += value; } remove { onLostFocus -= value; } }
		void RaiseLostFocus() {
			if (onLostFocus != null)
				onLostFocus(this, new EventArgs());
		}

		IFormulaAutoCompletePresenter ICellInplaceEditor.GetFormulaAutoCompletePresenter() {
			return null;
		}
		void ICellInplaceEditor.SetInitialText(string text, bool inputByKeyboard) {
			// A button editor whose IsTextEditable is false drops a typed first key but still
			// takes text set any other way.
			if (!inputByKeyboard || forceInitialText)
				SetText(text);
		}
		/// <summary>
		/// Non-text editors, such as a check box, report position 0 and length 0.
		/// </summary>
		protected int GetSelectionStart() {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit == null)
				return 0;
			return textEdit.SelectionStart;
		}
		protected int GetSelectionLength() {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit == null)
				return 0;
			return textEdit.SelectionLength;
		}
		string GetText() {
			// Validation and EnsureActualEditValue push pending input, including an open popup's
			// choice, into EditValue before it is read. Date editors are formatted with the
			// spreadsheet culture, and a null value becomes an empty string.
			edit.DoValidate();
			ICustomCellEdit customCellEdit = edit as ICustomCellEdit;
			if (customCellEdit != null)
				customCellEdit.EnsureActualEditValue();
			IDateTimeProvider dateTimeProvider = edit as IDateTimeProvider;
			if (dateTimeProvider != null)
				return dateTimeProvider.DateTime.ToString(control.Options.Culture);				
			if (edit.EditValue == null)
				return string.Empty;
			return edit.EditValue.ToString();
		}
		void SetText(string text) {
			// Date editors parse with the spreadsheet culture, and text that fails to parse leaves
			// the current date unchanged; other editors take the raw string as EditValue.
			IDateTimeProvider dtProvider = edit as IDateTimeProvider;
			if (dtProvider != null) {
				DateTime dt;
				if (DateTime.TryParse(text, control.Options.Culture, System.Globalization.DateTimeStyles.None, out dt))
					dtProvider.DateTime = dt;
				else return;
			}
			else
				edit.EditValue = text;
		}
		#region InnerCellInplaceEditor
		internal void SetSettings(BaseEditSettings settings, CustomCellInplaceEditorType type) {
			this.type = type;
			// Immediate posting plus validation on text input keep EditValue current while typing,
			// so each keystroke reaches OnEditValueChanged.
			this.edit = CreateEditor(settings, type);
			this.edit.EditValuePostMode = PostMode.Immediate;
			this.edit.ValidateOnTextInput = true;
			this.edit.ShowBorder = false;
			SetForceInitialText(settings);
			SubscribeEditorEvents();
		}

		void SetForceInitialText(BaseEditSettings settings) {
			ButtonEditSettings btnSettings = settings as ButtonEditSettings;
			if (btnSettings != null) {
				// A null IsTextEditable counts as editable.
				bool? value = btnSettings.IsTextEditable;
				this.forceInitialText = value.HasValue ? value.Value: true;
			}
			else 
				this.forceInitialText = true;
		}

		BaseEdit CreateEditor(BaseEditSettings settings, CustomCellInplaceEditorType type) {
			if (settings is CheckEditSettings) {
				// Check boxes are centered with no padding. Combo and date settings are applied to
				// the local subclasses so that GetText can use ICustomCellEdit; other settings use
				// the editor they create.
				CheckEdit result = settings.CreateEditor() as CheckEdit;
				result.VerticalAlignment = VerticalAlignment.Center;
				result.HorizontalAlignment = HorizontalAlignment.Center;
				result.Padding = new Thickness(0);
				return result;
			}
			else if (settings is ComboBoxEditSettings) {
				ComboBoxCellInplaceEditor editor = new ComboBoxCellInplaceEditor();
				settings.ApplyToEdit(editor, true, EmptyDefaultEditorViewInfo.Instance);
				return editor;
			}
			else if (settings is DateEditSettings) {
				DateEditCellInplaceEditor editor = new DateEditCellInplaceEditor();
				settings.ApplyToEdit(editor, true, EmptyDefaultEditorViewInfo.Instance);
				return editor;
			}
			return settings.CreateEditor() as BaseEdit;
		}
		void SubscribeEditorEvents() {
			edit.GotFocus += OnGotFocus;
			edit.EditValueChanged += OnEditValueChanged;
		}

		void UnsubscribeEvents() {
			edit.GotFocus -= OnGotFocus;
			edit.EditValueChanged -= OnEditValueChanged;
		}
		#region ICellInplaceEditor 
		public void Activate() {
			// Puts the edit into the visual tree; Close removes it again.
			Children.Add(edit);
		}
		public void Deactivate() {
		}
		public void Close() {
			UnsubscribeEvents();
			Children.Clear();
			IsVisible = false;
			control.Focus();
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			// The spreadsheet is found among visual ancestors once loaded; bounds, date text and
			// key routing all use it.
			control = LayoutHelper.FindParentObject<SpreadsheetControl>(this);
		}
		public void Cut() {
		}
		public void Copy() {
		}
		public void Paste() {
		}
		public void Rollback() {
		}

		public void SetBounds(InplaceEditorBoundsInfo boundsInfo) {
			this.editorRect = boundsInfo.EditorBounds.ToRect();
			// Widens the editor by 2 on each side, then divides by the corrected scale. For
			// example, a 100x20 cell at (10,30) becomes left 8, width 104; with a corrected scale
			// of 1.5 it ends at left 5.33, top 20, width 69.33, height 13.33.
			double left = editorRect.Left - 2;
			double top = editorRect.Top;
			double width = editorRect.Width + 2 * 2;
			double height = editorRect.Height;

			double scaleFactor = 1d / HighDpiUnitCalculator.GetCorrectedSizeD(control.ViewControl.WorksheetControl.ScaleFactor, DocumentModel.Dpi);
			if (scaleFactor != 1d) {
				left *= scaleFactor;
				top *= scaleFactor;
				width *= scaleFactor;
				height *= scaleFactor;
			}
			SetValue(Canvas.LeftProperty, left);
			SetValue(Canvas.TopProperty, top);
			Width = width;
			Height = height;
			// The scaled rectangle is what MeasureOverride and ArrangeOverride give the edit.
			this.editorRect = new Rect(left, top, width, height);
		}
		protected override Size ArrangeOverride(Size finalSize) {
			if (edit != null)
				edit.Arrange(new Rect(0, 0, editorRect.Width, editorRect.Height));
			return base.ArrangeOverride(finalSize);
		}
		protected override Size MeasureOverride(Size availableSize) {
			if (edit != null)
				edit.Measure(editorRect.Size);
			return base.MeasureOverride(availableSize);
		}

		public void SetFocus() {
			edit.Focus();
		}
		public void SetFont(FontInfo fontInfo, float zoomFactor) {
			// Text settings come from the cell font, ForeColor and the color of the editor's
			// current solid foreground brush.
			TextSettings settings = TextInfoCalculator.CalculateTextSettings(fontInfo, ForeColor, ((System.Windows.Media.SolidColorBrush)edit.Foreground).Color);
			
			edit.FontFamily = settings.FontFamily;
			edit.FontSize = settings.FontSize;
			edit.FontStyle = settings.FontStyle;
			edit.FontWeight = settings.FontWeight;
			edit.Foreground = new System.Windows.Media.SolidColorBrush(settings.Foreground);
		}
		public void SetHorizontalAlignment(XlHorizontalAlignment alignment) {
		}
		public void SetVerticalAlignment(XlVerticalAlignment alignment) {
		}

		public void SetSelection(int start, int length) {
			TextEdit textEditor = edit as TextEdit;
			if (textEditor == null)
				return;
			// Select is applied only to a focused editor; otherwise the range is kept for
			// OnGotFocus.
			if (edit.IsFocused) {
				textEditor.Select(start, length);
				ResetSelectionProperties();
			}
			else {
				this.selectionStart = start;
				this.selectionLength = length;
			}
		}
		#endregion
		void ResetSelectionProperties() {
			// -1 in either field means no selection is pending.
			selectionStart = -1;
			selectionLength = -1;
		}
		void OnGotFocus(object sender, EventArgs e) {
			// Applied at Render priority, after focus handling finishes, and only once because the
			// fields are reset afterwards.
			this.Dispatcher.BeginInvoke(new Action(() => {
				if (selectionStart == -1 || selectionLength == -1)
					return;
				TextEdit textEditor = edit as TextEdit;
				if (textEditor == null)
					return;
				textEditor.Select(selectionStart, selectionLength);
				ResetSelectionProperties();
			}), System.Windows.Threading.DispatcherPriority.Render);
		}
		void OnEditValueChanged(object sender, EditValueChangedEventArgs e) {
			TextEdit textEditor = edit as TextEdit;
			if (textEditor != null) {
				// Only text editors report changes, and they pass their DisplayText.
				RaiseEditorTextChanged(textEditor.DisplayText);
			}
		}
		#endregion
		protected override void OnGotFocus(RoutedEventArgs e) {
			base.OnGotFocus(e);
			RaiseGotFocus();
		}
		protected override void OnLostFocus(RoutedEventArgs e) {
			base.OnLostFocus(e);
			RaiseLostFocus();
		}
		public void Dispose() {
			// Releases only the editor reference; event unhooking and child removal happen in
			// Close.
			edit = null;
		}

		protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
			base.OnPreviewKeyDown(e);
			// The Decimal key on a spin editor stays with the editor. Other keys go to the
			// spreadsheet's inplace editor logic, and its Handled result is copied back.
			if (e.Key == Key.Decimal && edit is SpinEdit)
				return;
			var args = e.ToPortable();
			control.InnerControl.InplaceEditor.OnKeyDown(args);
			e.Handled = args.Handled;
		}
	}
	public class DateEditCellInplaceEditor : DateEdit, ICustomCellEdit, IDateTimeProvider {
		void ICustomCellEdit.EnsureActualEditValue() {
			// With the popup open, an Enter key-down goes through BeforePreviewKeyDown so the date
			// picked in the popup is committed before GetText reads it.
			if (IsPopupOpen) {
				var e = new System.Windows.Input.KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, System.Windows.Input.Key.Enter) { RoutedEvent = Keyboard.KeyDownEvent };
#pragma warning disable DX0026 // Do not use the EditCore.BeforePreviewKeyDown method
				BeforePreviewKeyDown(e);
#pragma warning restore DX0026 // Do not use the EditCore.BeforePreviewKeyDown method
			}
		}
		
		DateTime IDateTimeProvider.DateTime { get { return this.DateTime; } set { this.DateTime = value; } } 
	}
	public class ComboBoxCellInplaceEditor : ComboBoxEdit, ICustomCellEdit {
		void ICustomCellEdit.EnsureActualEditValue() {
			// Closing the open popup commits its selection before the value is read.
			if (IsPopupOpen)
				ClosePopup();
		}
	}

	public class GarsatorDataValidationInplaceEditor : ComboBoxEdit, IDataValidationInplaceEditor {
		SpreadsheetControl control;
		public GarsatorDataValidationInplaceEditor() {
			FontSize *= HighDpiUnitCalculator.GetScaleFactor(DocumentModel.Dpi);
			// Height is eight 22-unit rows plus 4, each corrected for vertical DPI; if the
			// correction leaves values unchanged, this is 8 × 22 + 4 = 180.
			PopupMaxHeight = MaxHeight = 8 * HighDpiUnitCalculator.GetCorrectedHeight(22, DocumentModel.DpiY) + HighDpiUnitCalculator.GetCorrectedHeight(4, DocumentModel.DpiY);
			EditValuePostMode = PostMode.Immediate;
			SetVisible(false);
		}

		void SetVisible(bool visible) {
			Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
			// Visibility and popup state change together.
			if (visible)
				ShowPopup();
			else
				ClosePopup();
		}
		#region IDataValidationInplaceEditor
		public void Activate() {
			SetVisible(true);
		}
		public void Deactivate() {
			SetVisible(false);
		}
		public void SetAllowedValues(System.Collections.Generic.List<string> values, string activeValue) {
			SetAllowedValuesCore(values, activeValue);
		}
		public void SetAllowedValues(System.Collections.Generic.List<DataValidationInplaceValue> values, DataValidationInplaceValue activeValue) {
			SetAllowedValuesCore(values, activeValue);
		}
		void SetAllowedValuesCore(System.Collections.IList values, object activeValue) {
			// EndUpdate in finally closes the batch even if adding fails; activeValue is selected
			// only after the list is refilled.
			Items.BeginUpdate();
			try {
				this.Items.Clear();
				for (int i = 0; i < values.Count; i++)
					this.Items.Add(values[i]);
				this.SelectedItem = activeValue;
			}
			finally {
				Items.EndUpdate();
			}
		}

		public void SetBounds(System.Drawing.Rectangle bounds) {
			Rect rBounds = bounds.ToRect();
			// Shifts the box up and left by 1; only the width is set, and the height stays with
			// the combo itself.
			rBounds.Offset(-1, -1);
			SetValue(Canvas.LeftProperty, rBounds.Left);
			SetValue(Canvas.TopProperty, rBounds.Top);
			this.Width = rBounds.Width;
		}
		public void SetFocus() {
			this.Focus();
		}
		#endregion
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			control = LayoutHelper.FindParentObject<SpreadsheetControl>(this);
		}
		protected override void RaisePopupClosed(PopupCloseMode mode, object value) {
			// SetVisible(false) hides the editor before closing the popup, so Deactivate skips
			// this command and only a normal close while visible ends the edit.
			if (mode == PopupCloseMode.Normal && Visibility == System.Windows.Visibility.Visible) {
				var command = control.CreateCommand(SpreadsheetCommandId.DataValidationInplaceEndEdit);
				if (command != null)
					command.Execute();
			}
			base.RaisePopupClosed(mode, value);
		}
		protected override void ClosePopupOnClick() {
			base.ClosePopupOnClick();
			// A click that closes the popup also runs the close-editor command after the base
			// handling.
			var command = control.CreateCommand(SpreadsheetCommandId.DataValidationCloseEditor);
			if (command != null)
				command.Execute();
		}
		protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e) {
			// Every key-down is marked handled and base handling is skipped.
			e.Handled = true;
		}
	}
}
