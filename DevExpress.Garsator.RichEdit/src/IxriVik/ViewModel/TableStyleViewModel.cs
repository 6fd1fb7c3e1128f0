/*
 * A POCO view model that backs a table style editing dialog, working through a
 * TableStyleFormController tied to a preview rich edit control. Init creates that controller and
 * runs Initialize, which builds localized lookup tables, fills the lists, stretches the preview
 * table and seeds the bar state. Changing a virtual property on the generated proxy calls the
 * matching On...Changed method, which pushes one value to the controller for the selected
 * conditional type, either through an accessor object or a rich edit command. Controller must be
 * set before Initialize or any handler runs, since nearly every member reads it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Office.Internal;
using DevExpress.Office.Model;
using DevExpress.Portable;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.RichEdit;
using DevExpress.Garsator.RichEdit.UI;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Commands;
using DevExpress.IxriVik.Forms;
using DevExpress.IxriVik.Internal;
using DevExpress.IxriVik.Localization;
using DevExpress.IxriVik.Model;
using VerticalAlignment = DevExpress.IxriVik.Model.VerticalAlignment;

namespace DevExpress.IxriVik.ViewModel {
	#region TableStyleViewModel
	[POCOViewModel]
	public class TableStyleViewModel {
		/// <summary>
		/// Goes through ViewModelSource so the result is a generated proxy whose virtual property
		/// setters raise notifications and call the protected On...Changed and On...Changing
		/// methods; constructing the class directly would skip all of that.
		/// </summary>
		public static TableStyleViewModel Create(FormControllerParameters controllerParameter) {
			return ViewModelSource.Create(() => new TableStyleViewModel(controllerParameter));
		}
		/// <summary>
		/// Keys are localized captions, so ChangeAlignment finds a match only when a bar item's
		/// Content equals one of these strings exactly.
		/// </summary>
		readonly Dictionary<string, KeyValuePair<VerticalAlignment, ParagraphAlignment>> alignments = new Dictionary<string, KeyValuePair<VerticalAlignment, ParagraphAlignment>>();
		/// <summary>
		/// Uses the same localized strings as ConditionalItems, so a caption picked from that list
		/// maps back to its formatting type.
		/// </summary>
		readonly Dictionary<string, ConditionalTableStyleFormattingTypes> conditionalStyleType = new Dictionary<string, ConditionalTableStyleFormattingTypes>();
		FormControllerParameters controllerParameter;
		protected TableStyleViewModel(FormControllerParameters controllerParameter) {
			Guard.ArgumentNotNull(controllerParameter, "controllerParameters");
			this.controllerParameter = controllerParameter;
		}
		public FormControllerParameters ControllerParameter { get { return controllerParameter; } }
		public virtual TableStyleFormController Controller { get; set; }
		/// <summary>
		/// Order matters: FillConditionalItems runs before FillCurrentStyle because setting
		/// CurrentStyle fires OnCurrentStyleChanged, which reads ConditionalItems[0];
		/// UpdateBorderBars then seeds the border bars even if that setter raised no change.
		/// </summary>
		internal void Initialize() {
			InitializeDictionaries();
			FillConditionalItems();
			FillTempRichEdit();
			FillCurrentStyle();
			UpdateBorderBars();
		}
		void FillTempRichEdit() {
			Controller.FillTempRichEdit(Controller.Control);
			// Index 0 assumes FillTempRichEdit has put at least one table into the preview's
			// active piece table.
			Table table = Controller.Control.InnerDocumentServer.DocumentModel.ActivePieceTable.Tables[0];
			// 5000 fiftieths of a percent is 5000 / 50 = 100 percent, so the sample table fills
			// the preview width.
			table.PreferredWidth.Type = WidthUnitType.FiftiethsOfPercent;
			table.PreferredWidth.Value = 5000;
		}
		/// <summary>
		/// Assigning these proxy properties calls the matching handler when a value differs, so
		/// seeding the border bars can also re-run the border commands with the same values.
		/// </summary>
		void UpdateBorderBars() {
			BorderInfo borderInfo = GetStartBorderInfo();
			System.Drawing.Color color = borderInfo.GetColor(Controller.Model);
			BorderColor = color.ToMediaColor();
			BorderLine = new BorderInfoCore() { Style = borderInfo.Style, Width = borderInfo.Width, Color = color };
			BorderLineWeight = borderInfo.Width;
			TableCellShadingColor = Controller.TableCellProperties.GetShadingInfo().CalculateActualColor(Controller.Model).ToMediaColor();
		}
		/// <summary>
		/// Checks top, right, bottom, left, inside horizontal and inside vertical in that order and
		/// returns the first non-null border whose style is neither None nor Nil; if top is None
		/// and right is Single, the right border's info wins. When none is visible, a border info
		/// is created from the model's repository.
		/// </summary>
		BorderInfo GetStartBorderInfo() {
			ITableBorders tableBorders = Controller.CurrentBorders;
			BorderBase[] borders = new BorderBase[] { tableBorders.TopBorder, tableBorders.RightBorder, tableBorders.BottomBorder, tableBorders.LeftBorder, tableBorders.InsideHorizontalBorder, tableBorders.InsideVerticalBorder };
			for (int i = 0; i < borders.Length; i++)
				if (borders[i] != null && borders[i].Style != BorderLineStyle.None && borders[i].Style != BorderLineStyle.Nil)
					return borders[i].Info;
			return Controller.Model.TableBorderInfoRepository.CreateBorderInfo(Controller.Model);
		}
		protected void InitializeDictionaries() {
			InitializeAlignmentDictionary();
			InitializeConditionalStyleTypeDictionary();
		}
		protected void InitializeAlignmentDictionary() {
			// Clearing first lets the tables be rebuilt without Add throwing on duplicate keys.
			alignments.Clear();
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentTopLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Left));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentCenterLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Left));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentBottomLeft), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Left));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentTopCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Center));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentCenterCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Center));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentBottomCenter), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Center));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentTopRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Top, ParagraphAlignment.Right));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentCenterRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Center, ParagraphAlignment.Right));
			alignments.Add(IxriVikLocalizer.GetString(IxriVikStringId.TextBoxAlignmentBottomRight), new KeyValuePair<VerticalAlignment, ParagraphAlignment>(VerticalAlignment.Bottom, ParagraphAlignment.Right));
		}
		protected void InitializeConditionalStyleTypeDictionary() {
			conditionalStyleType.Clear();
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeWholeTable), ConditionalTableStyleFormattingTypes.WholeTable);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeFirstRow), ConditionalTableStyleFormattingTypes.FirstRow);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeLastRow), ConditionalTableStyleFormattingTypes.LastRow);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeFirstColumn), ConditionalTableStyleFormattingTypes.FirstColumn);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeLastColumn), ConditionalTableStyleFormattingTypes.LastColumn);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeOddBandedRows), ConditionalTableStyleFormattingTypes.OddRowBanding);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeEvenBandedRows), ConditionalTableStyleFormattingTypes.EvenRowBanding);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeOddBandedColumns), ConditionalTableStyleFormattingTypes.OddColumnBanding);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeEvenBandedColumns), ConditionalTableStyleFormattingTypes.EvenColumnBanding);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeTopLeftCell), ConditionalTableStyleFormattingTypes.TopLeftCell);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeTopRightCell), ConditionalTableStyleFormattingTypes.TopRightCell);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeBottomLeftCell), ConditionalTableStyleFormattingTypes.BottomLeftCell);
			conditionalStyleType.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeBottomRightCell), ConditionalTableStyleFormattingTypes.BottomRightCell);
		}
		/// <summary>
		/// Lists every style except the collection's default item and deleted ones, then selects
		/// the controller's intermediate style, which through the proxy triggers
		/// OnCurrentStyleChanged.
		/// </summary>
		void FillCurrentStyle() {
			List<TableStyle> currentStyleItems = new List<TableStyle>();
			TableStyleCollection styles = Controller.Model.TableStyles;
			foreach (TableStyle style in styles)
				if (style != styles.DefaultItem && !style.Deleted)
					currentStyleItems.Add(style);
			CurrentStyleItems = currentStyleItems;
			CurrentStyle = IntermediateTableStyle;
		}
		/// <summary>
		/// Offers as parents only the styles that CurrentStyle.IsParentValid accepts, and
		/// preselects the style's existing parent.
		/// </summary>
		void FillParentStyle() {
			TableStyleCollection styles = Controller.Model.TableStyles;
			List<TableStyle> output = new List<TableStyle>();
			foreach (TableStyle style in styles)
				if (CurrentStyle.IsParentValid(style))
					output.Add(style);
			ParentStyleItems = output;
			ParentStyle = CurrentStyle.Parent;
		}
		/// <summary>
		/// Entry 0, the whole-table caption, is the default selection OnCurrentStyleChanged
		/// applies.
		/// </summary>
		void FillConditionalItems() {
			List<string> conditionalItems = new List<string>();
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeWholeTable));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeFirstRow));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeLastRow));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeFirstColumn));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeLastColumn));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeOddBandedRows));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeEvenBandedRows));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeOddBandedColumns));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeEvenBandedColumns));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeTopLeftCell));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeTopRightCell));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeBottomLeftCell));
			conditionalItems.Add(IxriVikLocalizer.GetString(IxriVikStringId.TableConditionalStyleTypeBottomRightCell));
			ConditionalItems = conditionalItems;
		}
		TableStyle SourceStyle { get { return Controller.TableSourceStyle; } }
		protected internal TableStyle IntermediateTableStyle { get { return Controller.IntermediateTableStyle; } }
		/// <summary>
		/// Resolved from the source style rather than the preview control, so name lookups in
		/// SetSourceStyleToController search the source document.
		/// </summary>
		DocumentModel DocumentModel { get { return SourceStyle.DocumentModel; } }
		public virtual List<string> ConditionalItems { get; set; }
		public virtual List<TableStyle> CurrentStyleItems { get; set; }
		public virtual List<TableStyle> ParentStyleItems { get; set; }
		/// <summary>
		/// Point sizes for the size picker; the leading null gives an empty entry. A new array is
		/// built on every read.
		/// </summary>
		public int?[] FontSizeItems {
			get {
				return new int?[] {
					null, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16,17,18, 19, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40, 44, 48,
					52, 56, 60, 64, 68, 72, 76, 80, 88, 96, 104, 112, 120, 128, 136, 144};
			}
		}
		public virtual TableStyle CurrentStyle { get; set; }
		public virtual string CurrentStyleName { get; set; }
		public virtual TableStyle ParentStyle { get; set; }
		public virtual string ConditionalStyleType { get; set; }
		public virtual object Font { get; set; }
		public virtual object FontSize { get; set; }
		public virtual object FontColor { get; set; }
		public virtual bool FontBoldItemChecked { get; set; }
		public virtual bool FontItalicItemChecked { get; set; }
		public virtual bool FontUnderlineItemChecked { get; set; }
		public virtual Color TableCellShadingColor { get; set; }
		public virtual Color BorderColor { get; set; }
		public virtual int BorderLineWeight { get; set; }
		public virtual BorderInfoCore BorderLine { get; set; }
		public virtual ImageSource AlignmentIcon { get; set; }
		public virtual bool CanCloseWithOK { get; set; }
		/// <summary>
		/// Trims the input; null fails with the empty-name message, and a name that differs from
		/// the controller's current name and is rejected by IsValidName fails as already existing.
		/// Keeping the current name unchanged passes. CanCloseWithOK is assigned only when its
		/// value actually changes.
		/// </summary>
		public void ValidateStyleName(DevExpress.Garsator.Editors.ValidationEventArgs e) {
			string name = e.Value as string;
			if (name != null)
				name = name.Trim();
			if (name == null || (Controller.StyleName != name && !Controller.IsValidName(name))) {
				e.IsValid = false;
				e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
				if (name == null)
					e.ErrorContent = IxriVikLocalizer.GetString(IxriVikStringId.StyleNameCanNotBeEmpty);
				else
					e.ErrorContent = IxriVikLocalizer.GetString(IxriVikStringId.StyleAlreadyExists);
				if (CanCloseWithOK)
					CanCloseWithOK = false;
				return;
			}
			if (!CanCloseWithOK)
				CanCloseWithOK = true;
		}
		public void ShowFont(DevExpress.Garsator.Bars.ItemClickEventArgs e) {
			MergedCharacterProperties properties = Controller.GetMergedCharacterProperties();
			// The font form works on merged properties and reports an accepted result through
			// ApplyCharacterProperties, which copies them back and refreshes the bars.
			Controller.Control.ShowFontForm(properties, new ShowFontFormCallback(ApplyCharacterProperties), null);
		}
		void ApplyCharacterProperties(MergedCharacterProperties properties, object data) {
			Controller.CopyCharacterPropertiesFromMerged(properties);
			UpdateRichEditBars();
		}
		public void ShowParagraph(DevExpress.Garsator.Bars.ItemClickEventArgs e) {
			MergedParagraphProperties properties = Controller.GetMergedParagraphProperties();
			// ShowTabsForm is passed as the tabs callback so the tabs dialog can also be opened
			// from inside the paragraph form.
			Controller.Control.ShowParagraphForm(properties, new ShowParagraphFormCallback(ApplyParagraphProperties), null, new TabsClickCallback(ShowTabsForm));
		}
		void ApplyParagraphProperties(MergedParagraphProperties properties, object data) {
			Controller.CopyParagraphPropertiesFromMerged(properties);
			UpdateRichEditBars();
		}
		public void ShowTabs(DevExpress.Garsator.Bars.ItemClickEventArgs e) {
			ShowTabsForm(null);
		}
		/// <summary>
		/// The returned None does not reflect what the user chose; edits arrive only through the
		/// ApplyTabsProperties callback. The default tab width comes from the preview control's
		/// document settings.
		/// </summary>
		PortableDialogResult ShowTabsForm(IFormOwner tabFormOwner) {
			IRichEditControl richEditControl = Controller.Control;			 
			TabFormattingInfo tabInfo = Controller.GetTabInfo();
			DocumentModel documentModel = ((InnerRichEditDocumentServer)richEditControl.InnerControl).DocumentModel;
			int defaultTabWidth = documentModel.DocumentSettings.DefaultTabWidth;
			richEditControl.ShowTabsForm(tabInfo, defaultTabWidth, new ShowTabsFormCallback(ApplyTabsProperties), Controller.ParagraphProperties.RightToLeft, true);
			return PortableDialogResult.None;
		}
		void ApplyTabsProperties(TabFormattingInfo tabInfo, int defaultTabWidth, object data) {
			Controller.SetTabs(tabInfo);
			UpdateRichEditBars();
		}
		public void ChangeAlignment(DevExpress.Garsator.Bars.ItemClickEventArgs e) {
			// The icon is updated before the lookup, whatever the lookup's result.
			AlignmentIcon = e.Item.Glyph;
			KeyValuePair<VerticalAlignment, ParagraphAlignment> result;
			if (alignments.TryGetValue(e.Item.Content as string, out result))
				Controller.ChangeConditionalCurrentAlignmentValue(result.Key, result.Value);
		}
		/// <summary>
		/// Runs the preview's border weight command with the new weight, then copies it into
		/// BorderLine.Width; changing a member does not reassign BorderLine, so OnBorderLineChanged
		/// does not fire.
		/// </summary>
		protected void OnBorderLineWeightChanged() {
			Command command = Controller.Control.CreateCommand(RichEditCommandId.ChangeTableCellsBorderLineWeight);
			ICommandUIState state = command.CreateDefaultCommandUIState();
			state.EditValue = BorderLineWeight;
			command.ForceExecute(state);
			BorderLine.Width = BorderLineWeight;
		}
		/// <summary>
		/// Mirror of the weight handler: assigning BorderLineWeight may call
		/// OnBorderLineWeightChanged, which writes the same width back, so the pair settles after
		/// one round.
		/// </summary>
		protected void OnBorderLineChanged() {
			Command command = Controller.Control.CreateCommand(RichEditCommandId.ChangeTableCellsBorderLineStyle);
			ICommandUIState state = command.CreateDefaultCommandUIState();
			state.EditValue = BorderLine;
			command.ForceExecute(state);
			BorderLineWeight = BorderLine.Width;
		}
		protected void OnBorderColorChanged() {
			Command command = Controller.Control.CreateCommand(RichEditCommandId.ChangeTableCellsBorderColor);
			ICommandUIState state = command.CreateDefaultCommandUIState();
			// The command expects a System.Drawing color, so the WPF color is converted first.
			state.EditValue = BorderColor.ToDrawingColor();
			command.ForceExecute(state);
		}
		protected void OnTableCellShadingColorChanged() {
			// The shading color is stored as an index that the controller derives from the color.
			int value = Controller.GetShadingInfoIndex(TableCellShadingColor.ToDrawingColor());
			Controller.ChangeConditionalCurrentValue<int>(new TableCellShadingInfoIndexAccessor(), value);
		}
		/// <summary>
		/// The check box maps only to Single or None; UpdateCharacterBars likewise shows it checked
		/// only for Single, so any other underline type appears unchecked.
		/// </summary>
		protected void OnFontUnderlineItemCheckedChanged() {
			if (FontUnderlineItemChecked)
				Controller.ChangeConditionalCurrentValue<UnderlineType>(new FontUnderlineTypeAccessor(), UnderlineType.Single);
			else
				Controller.ChangeConditionalCurrentValue<UnderlineType>(new FontUnderlineTypeAccessor(), UnderlineType.None);
		}
		protected void OnFontItalicItemCheckedChanged() {
			Controller.ChangeConditionalCurrentValue<bool>(new FontItalicAccessor(), FontItalicItemChecked);
		}
		protected void OnFontBoldItemCheckedChanged() {
			Controller.ChangeConditionalCurrentValue<bool>(new FontBoldAccessor(), FontBoldItemChecked);
		}
		/// <summary>
		/// Null means no single color is in use, so nothing is written; otherwise the color is
		/// stored as its index in the model's color cache.
		/// </summary>
		protected void OnFontColorChanged() {
			if (FontColor != null)
				Controller.ChangeConditionalCurrentValue<int>(new ForeColorIndexAccessor(), ColorModelInfo.GetColorIndex(Controller.Model.Cache.ColorModelInfoCache, ((Color)FontColor).ToDrawingColor()));
		}
		/// <summary>
		/// Sizes are kept doubled, in half points. On invalid input a message is shown and the
		/// controller's current doubled size is restored; 24 shows as (int)(24 / 2f) = 12. That
		/// assignment can re-enter this handler with the restored value.
		/// </summary>
		protected void OnFontSizeChanged() {
			if (FontSize == null)
				return;
			string errorMessage;
			int doubleFontSize;
			if (EditStyleHelper.IsFontSizeValid(FontSize, out errorMessage, out doubleFontSize))
				Controller.ChangeConditionalCurrentValue<int>(new DoubleFontSizeAccessor(), doubleFontSize);
			else {
				DXMessageBox.Show(errorMessage, Application.Current.ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				doubleFontSize = Controller.CharacterProperties.DoubleFontSize;
				FontSize = (int)(doubleFontSize / 2f);
			}
			// In both branches the resulting size is also written to the first run of the model's
			// main piece table.
			Controller.Model.MainPieceTable.Runs.First.CharacterProperties.DoubleFontSize = doubleFontSize;
		}
		protected void OnFontChanged() {
			if (Font != null)
				Controller.ChangeConditionalCurrentValue<string>(new FontNameAccessor(), (string)Font);
		}
		protected void OnConditionalStyleTypeChanged() {
			ConditionalTableStyleFormattingTypes result;
			// A caption not found in the table is ignored, leaving the controller's type
			// unchanged.
			if (conditionalStyleType.TryGetValue(ConditionalStyleType, out result)) {
				Controller.ChangeConditionalStyleType(result);
				UpdateRichEditBars();
			}
		}
		/// <summary>
		/// Fills parents for the new style, copies its name, resets the conditional type to whole
		/// table, repoints the source style and finally refreshes the bars.
		/// </summary>
		protected void OnCurrentStyleChanged() {
			FillParentStyle();
			CurrentStyleName = Controller.StyleName;
			ConditionalStyleType = ConditionalItems[0];
			SetSourceStyleToController();
			UpdateRichEditBars();
		}
		void SetSourceStyleToController() {
			// Looks the style up by name in the source document; if none is found,
			// Parameters.SourceStyle keeps its previous value.
			TableStyle sourseStyle = DocumentModel.TableStyles.GetStyleByName(CurrentStyle.StyleName);
			if (sourseStyle != null)
				Controller.Parameters.SourceStyle = sourseStyle;
		}
		/// <summary>
		/// Character bars first, then border bars, then RaiseUpdateUI so command-bound bar items
		/// query their state again.
		/// </summary>
		void UpdateRichEditBars() {
			UpdateCharacterBars(Controller.GetMergedCharacterProperties());
			UpdateBorderBars();
			((InnerRichEditDocumentServer)Controller.Control.InnerControl).RaiseUpdateUI();
		}
		void UpdateCharacterBars(MergedCharacterProperties mergedCharacterProperties) {
			CharacterFormattingInfo info = mergedCharacterProperties.Info;
			CharacterFormattingOptions options = mergedCharacterProperties.Options;
			// Each bar shows a value only when the merged options mark that property as used;
			// otherwise toggles are unchecked and font, size and color become null. FontSize is
			// the doubled size halved, so 21 shows as 10.5.
			FontBoldItemChecked = options.UseFontBold ? info.FontBold : false;
			FontItalicItemChecked = options.UseFontItalic ? info.FontItalic : false;
			FontUnderlineItemChecked = options.UseFontUnderlineType ? info.FontUnderlineType == UnderlineType.Single : false;
			Font = options.UseFontName ? info.FontName : null;
			FontSize = options.UseDoubleFontSize ? (object)(info.DoubleFontSize / 2f) : (object)null;
			FontColor = options.UseForeColorIndex ? (object)GarsatorTypeConverter.ToPlatformColor(Controller.Model.GetColor(info.ForeColorIndex)) : (object)null;
		}
		public void ApplyChanges() {
			// The name is written only when it was edited, before the controller applies the
			// changes.
			if (!Controller.StyleName.Equals(CurrentStyleName))
				Controller.StyleName = CurrentStyleName;
			Controller.ApplyChanges();
		}
		/// <summary>
		/// A Changing handler: it receives the incoming parent before the property stores it and
		/// sets that parent on the intermediate style.
		/// </summary>
		protected void OnParentStyleChanging(TableStyle newParentStyle) {
			Controller.SetParentStyle<TableStyle>(IntermediateTableStyle, newParentStyle);
			UpdateRichEditBars();
		}
		public void Init(PreviewRichEditControl previewRichEditControl) {
			// The template is applied before the controller is created over the control, and a
			// layout pass runs before Initialize reads from it.
			previewRichEditControl.ApplyTemplate();
			TableStyleFormController controller = new TableStyleFormController(previewRichEditControl, ControllerParameter);
			previewRichEditControl.Controller = controller;
			Controller = controller;
			previewRichEditControl.UpdateLayout();
			Initialize();
		}
	}
	#endregion
}
