/*
 * Turns a model cell style into the text, background brush and text settings that a gallery item
 * shows. The constructor stores the style index, which the bar item uses to match checks and to
 * look the style up on a click, and then computes every display property once. The setters are
 * private and raise PropertyChanged only when the value changes.
 */
using DevExpress.Garsator.Spreadsheet.Internal;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Charts.Native;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Services;
using DevExpress.Garsator.Bars.Themes;
using DevExpress.Export.Xl;
using DevExpress.XtraSpreadsheet.Layout;
using DevExpress.Office.Extensions;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class CellStyleGalleryItemInfo : INotifyPropertyChanged {
		int styleIndex;
		string text;
		Brush background;
		CellStyleGalleryItemTextSettings textSettings;
		internal CellStyleGalleryItemInfo(CellStyleBase style) {
			styleIndex = style.StyleIndex;
			UpdateProperties(style);
		}
		public string Text {
			get { return text; }
			private set {
				if (text == value)
					return;
				text = value;
				RaisePropertyChanged("Text");
			}
		}
		public Brush Background {
			get { return background; }
			private set {
				if (background == value)
					return;
				background = value;
				RaisePropertyChanged("Background");
			}
		}
		public CellStyleGalleryItemTextSettings TextSettings {
			get { return textSettings; }
			private set {
				if (textSettings == value)
					return;
				textSettings = value;
				RaisePropertyChanged("TextSettings");
			}
		}
		internal int StyleIndex { get { return styleIndex; } }
		void UpdateProperties(CellStyleBase style) {
			// Built-in styles show their localized name, found through BuiltInId; all other styles
			// show Name as stored.
			Text = style.IsBuiltIn ? BuiltInCellStyleLocalizer.GetLocalizedName(((BuiltInCellStyle)style).BuiltInId) : style.Name;
			IActualFillInfo info = style.ActualFill;
			// The fill color is used only when the style applies its fill; otherwise it is empty,
			// and a solid fill then gets no brush.
			System.Drawing.Color fillColor = style.ApplyFill ? Cell.GetBackgroundColor(info) : DXColor.Empty;
			// Only pattern fills set Background, so any other fill type leaves it null.
			if (info.FillType == ModelFillType.Pattern) {
				if (info.PatternType == XlPatternType.Solid) {
					// A solid fill whose color is transparent or empty also leaves Background
					// null.
					if (!DXColor.IsTransparentOrEmpty(fillColor)) {
						Brush background = new SolidColorBrush(fillColor.ToWpfColor());
						background.Freeze();
						Background = background;
					}
				}
				else if (info.PatternType != XlPatternType.None) {
					// A patterned fill's foreground falls back to the document's skin fore color
					// when the pattern color is transparent or empty; the fill color becomes the
					// pattern's second color.
					System.Windows.Media.Color foreground = DXColor.IsTransparentOrEmpty(info.ForeColor) ? style.DocumentModel.SkinForeColor.ToWpfColor() : info.ForeColor.ToWpfColor();
					System.Windows.Media.Color patternColor = fillColor.ToWpfColor();
					Brush background = PatternFillProvider.GetPatternFillBrushStyleGallery(info.PatternType, foreground, patternColor);
					// Frozen brushes are immutable and can be shared across threads.
					background.Freeze();
					Background = background;
				}
			}
			// The font always comes from the style's actual font, but its color is used only when
			// the style applies its font, and an empty color falls back to black.
			System.Drawing.Font font = style.ActualFont.GetFontInfo().Font;
			System.Drawing.Color fontColor = style.ApplyFont ? style.Font.Color : DXColor.Black;
			if (DXColor.IsEmpty(fontColor))
				fontColor = DXColor.Black;
			// Left alignment unless the style applies its own alignment.
			XlHorizontalAlignment alignment = style.ApplyAlignment ? style.Alignment.Horizontal : XlHorizontalAlignment.Left;
			TextSettings = TextInfoCalculator.CalculateCellStyleGalleryItemTextSettings(font, fontColor, alignment);
		}
		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged(string propertyName) {
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
