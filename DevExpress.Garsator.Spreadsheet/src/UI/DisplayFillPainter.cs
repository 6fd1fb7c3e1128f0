/*
 * Paints a cell's display fill into a WPF DrawingContext. Draw(DisplayFill) dispatches to the
 * gradient or the pattern overload. The pattern overload may swap the back color for the
 * document's skin color, and then DrawCore fills fillBounds with a frozen solid brush.
 */
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Model;
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Model;
using DevExpress.Office.Extensions;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public class DisplayFillPainter {
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayFill fill, DrawingContext dc)	{
			// A gradient fill, when present, takes precedence, and the pattern fill is then not
			// drawn.
			DisplayGradientFill gradientFill = fill.GradientFill;
			if (gradientFill != null)
				Draw(documentModel, fillBounds, gradientFill, dc);
			else
				Draw(documentModel, fillBounds, fill.PatternFill, dc);
		}
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayGradientFill fill, DrawingContext dc) {
		}
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayPatternFill fill, DrawingContext dc) {
			// Fills flagged to use the fore color skip the substitution and are painted with
			// BackColor as it stands.
			if (!fill.ShouldUseForeColor) {
				int backColorIndex = ColorModelInfo.GetColorIndex(documentModel.Cache.ColorModelInfoCache, fill.BackColor);
				int defaultBackColorIndex = ColorModelInfo.GetDefaultBackgroundColorIndex(documentModel.Cache.ColorModelInfoCache);
				ColorModelInfo fillColorInfo = documentModel.Cache.ColorModelInfoCache[backColorIndex];
				ColorModelInfo defaultBackColorInfo = documentModel.Cache.ColorModelInfoCache[defaultBackColorIndex];
				// Both colors are resolved to RGB through the palette and the theme. A fill stored
				// differently from the default background but resolving to the same RGB therefore
				// still counts as equal.
				System.Drawing.Color fillColor = fillColorInfo.ToRgb(documentModel.StyleSheet.Palette, documentModel.OfficeTheme.Colors);
				System.Drawing.Color backColor = defaultBackColorInfo.ToRgb(documentModel.StyleSheet.Palette, documentModel.OfficeTheme.Colors);
				   if (fillColor == backColor) {
					// A fill that matches the default background is painted with the skin's back
					// color.
					fill.BackColor = documentModel.SkinBackColor;
				}
			}
			DrawCore(documentModel, fill.BackColor, fillBounds, dc);
		}
		void DrawCore(DocumentModel documentModel, System.Drawing.Color backColor, Rect fillBounds, DrawingContext dc) {
			// Transparent or empty colors draw nothing, leaving whatever lies underneath visible.
			if (!DXColor.IsTransparentOrEmpty(backColor)) {
				Brush brush = new SolidColorBrush(backColor.ToWpfColor());
				brush.Freeze();
				// The null pen means the rectangle is filled without an outline.
				dc.DrawRectangle(brush, null, fillBounds);
			}
		}
	}
}
