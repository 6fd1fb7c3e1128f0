/*
 * Supplies a combo box of number formats that is built from spreadsheet commands. When
 * SpreadsheetControl is set to a non-null control, UpdateItems refills the list with eleven items
 * in fixed order, from General to Text. Each item copies its caption, description and image from a
 * command. The static constructor registers the property and pairs this settings type with
 * SpreadsheetChangeNumberFormatComboBoxEdit in EditorSettingsProvider. The static
 * AllowUseSvgImages flag is set by UpdateItems and read by each item's constructor, so all
 * instances share it.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Utils.Displaying;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Validation;
using DevExpress.Garsator.Utils;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.Utils.Commands;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Garsator.Spreadsheet.Menu.Internal;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class NumberFormatComboBoxEditItem {
		public NumberFormatComboBoxEditItem(SpreadsheetCommand command) {
			// A null command gives an item with empty caption and description and no image.
			if (command != null) {
				Caption = command.MenuCaption;
				Description = command.Description;
				if(SpreadsheetChangeNumberFormatComboBoxEditSettings.AllowUseSvgImages) {
					// The SVG is rendered at its own width and height, and the return skips the
					// raster image.
					Size size = new Size(command.SvgImage.Width, command.SvgImage.Height);
					Image = DevExpress.Garsator.Core.Native.WpfSvgRenderer.CreateImageSource(command.SvgImage, size, null, null, true, true); 
					return;
				}
				// When SVG images are off, the command's large raster image is used instead.
				Image = Core.Native.ImageHelper.CreatePlatformImage(command.LargeImage).Source;
			}
			else {
				Caption = string.Empty;
				Description = string.Empty;
			}
		}
		public string Caption { get; set; }
		public string Description { get; set; }
		public ImageSource Image { get; set; }
		/// <summary>
		/// Returns the caption so the combo box shows the caption text.
		/// </summary>
		public override string ToString() {
			return Caption;
		}
	}
	public class SpreadsheetChangeNumberFormatComboBoxEditSettings : ComboBoxEditSettings {
		public static readonly DependencyProperty SpreadsheetControlProperty;
		/// <summary>
		/// Because this flag is static, the most recent UpdateItems call decides it for every
		/// settings instance.
		/// </summary>
		public static bool AllowUseSvgImages { get; set; }
		protected static void OnSpreadsheetControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// The static callback forwards the change to the instance handler.
			if (d is SpreadsheetChangeNumberFormatComboBoxEditSettings)
				((SpreadsheetChangeNumberFormatComboBoxEditSettings)d).OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue);
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			// When the control is set to null, the existing items are kept.
			if (this.SpreadsheetControl == null)
				return;
			UpdateItems();
		}
		public SpreadsheetChangeNumberFormatComboBoxEditSettings() {
			// Sets the selected value to the item's caption string.
			ValueMember = "Caption";
		}
		static SpreadsheetChangeNumberFormatComboBoxEditSettings() {
			SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(SpreadsheetChangeNumberFormatComboBoxEditSettings),
				new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSpreadsheetControlChanged)));
			// Registration sits in the static constructor, so it happens once per application
			// domain.
			RegisterEditor();
		}
		internal static void RegisterEditor() {
			EditorSettingsProvider.Default.RegisterUserEditor(typeof(SpreadsheetChangeNumberFormatComboBoxEdit), typeof(SpreadsheetChangeNumberFormatComboBoxEditSettings), () => new SpreadsheetChangeNumberFormatComboBoxEdit(), () => new SpreadsheetChangeNumberFormatComboBoxEditSettings());
		}
		public void UpdateItems() {
			// The flag must be set before the items are created, because each item's constructor
			// reads it.
			AllowUseSvgImages = MenuItemHelper.AllowUseSvgImages(SpreadsheetControl);
			// Items are cleared first, so each call leaves exactly these eleven entries.
			Items.Clear();
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberGeneral.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberDecimal.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberAccountingCurrency.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberAccountingRegular.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberShortDate.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberLongDate.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberTime.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberPercentage.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberFraction.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberScientific.CommandId)));
			Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(SpreadsheetUICommand.FormatNumberText.CommandId)));
		}
	}
}
