/*
 * Builds a drop-down of border line styles from the document's UI border repository. On Loaded, if
 * SpreadsheetControl is set, it replaces its links with one button per repository item. Each
 * button carries its XlBorderLineStyle in Tag and shows a 128×16 preview of the line. A click
 * passes that style to the item's Command. The None style shows localized text instead of a line.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Export.Xl;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Utils;
using DevExpress.Office.Utils;
using DevExpress.Office.Extensions;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChangeBorderLineStyleBarSubItem : BarSubItem {
		/// <summary>
		/// This must be set before Loaded fires, otherwise no items are built.
		/// </summary>
		public static readonly DependencyProperty SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(ChangeBorderLineStyleBarSubItem));
		UIBorderInfoRepository repository;
		public ChangeBorderLineStyleBarSubItem() {
			Loaded += OnChangeBorderLineStyleBarSubItemLoaded;
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		void OnChangeBorderLineStyleBarSubItemLoaded(object sender, RoutedEventArgs e) {
			if (this.SpreadsheetControl == null)
				return;
			repository = this.SpreadsheetControl.DocumentModel.UiBorderInfoRepository;
			UpdateItems();
		}
		void UpdateItems() {
			// Links are cleared first, so a repeated Loaded rebuilds the list instead of adding
			// duplicates.
			ItemLinks.Clear();
			foreach (UIBorderInfoItem item in repository.Items) {
				ItemLinks.Add(CreateBarButtonItem(item));
			}
		}
		BarButtonItem CreateBarButtonItem(UIBorderInfoItem item) {
			BarButtonItem barItem = new BarButtonItem();
			XlBorderLineStyle lineStyle = item.LineStyle;
			// The click handler reads the line style back from Tag.
			barItem.Tag = lineStyle;
			barItem.Glyph = CreateIconsImage(lineStyle);
			barItem.BarItemDisplayMode = BarItemDisplayMode.Content;
			barItem.ItemClick += OnBarButtonItemClick;
			string itemName;
			// None gets a text caption and every other style gets an image template; the
			// automation name is set in both cases.
			if (lineStyle == XlBorderLineStyle.None) {
				itemName = XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.MenuCmd_BorderLineStyle_NoBorders);
				barItem.Content = itemName;
			}
			else {
				SetItemTemplate(barItem);
				itemName = FormatCellsBorderControl.BorderLineStyleCaptionTable[lineStyle];
			}
			barItem.SetValue(AutomationProperties.NameProperty, itemName);
			return barItem;
		}
		void SetItemTemplate(BarButtonItem item) {
			// The template shows only the glyph image already created for this item.
			var imageFactory = new FrameworkElementFactory(typeof(Image));
			imageFactory.SetValue(Image.SourceProperty, item.Glyph);
			var template = new DataTemplate();
			template.VisualTree = imageFactory;
			item.ContentTemplate = template;
		}
		void OnBarButtonItemClick(object sender, ItemClickEventArgs e) {
			// Tag was set to an XlBorderLineStyle in CreateBarButtonItem, so it unboxes directly.
			XlBorderLineStyle lineStyle = (XlBorderLineStyle)e.Item.Tag;
			InvokeCommand(lineStyle);
		}
		void InvokeCommand(XlBorderLineStyle lineStyle) {
			SpreadsheetUICommand command = Command as SpreadsheetUICommand;
			// The chosen line style is passed as the command parameter.
			command.ExecuteCommand(SpreadsheetControl, command.CommandId, lineStyle);
		}
		ImageSource CreateIconsImage(XlBorderLineStyle lineStyle) {
			// The line is drawn across the full width at y = 16 / 2 = 8 with thickness 3. For None
			// nothing is drawn, so the bitmap stays transparent. At 96 DPI one unit is one pixel.
			const int width = 128;
			const int height = 16;
			int thickness = 3;
			DrawingVisual drawingVisual = new DrawingVisual();
			using (DrawingContext context = drawingVisual.RenderOpen()) {
				if (lineStyle != XlBorderLineStyle.None) {
					FormatBorderInfo pen = CreateBorderPen(lineStyle);
					FormatBorderPreviewControl.DrawBorder(context, pen, new Point(0, height / 2), new Point(width, height / 2), thickness);
				}
			}
			RenderTargetBitmap bmp = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
			bmp.Render(drawingVisual);
			return bmp;
		}
		FormatBorderInfo CreateBorderPen(XlBorderLineStyle borderStyle) {
			// The pen takes the skin foreground color, a width that depends on the style and a
			// dash pattern from LinePatternProvider.
			Pen pen = new Pen(new SolidColorBrush(SpreadsheetControl.DocumentModel.SkinForeColor.ToWpfColor()), FormatBorderControl.GetThickness(borderStyle));
			double[] dashArray = FormatBorderControl.ToDoubleArray(LinePatternProvider.GetPattern(borderStyle));
			pen.DashStyle = new DashStyle(dashArray, 0);
			return new FormatBorderInfo(pen, borderStyle);
		}
	}
}
