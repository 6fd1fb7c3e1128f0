/*
 * Base class for the rule preview drawers: it holds the WPF drawing context and target rectangle
 * that subclasses use in Draw, and converts System.Drawing colors to WPF colors.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Office.Extensions;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Media;
    public abstract class DrawConditionalFormattingPreviewBase {
        protected DrawingContext drawingContext;
        protected Rect drawingRectangle;

        protected DrawConditionalFormattingPreviewBase(DrawingContext drawingContext, Rect drawingRectangle) {
            this.drawingContext = drawingContext;
            this.drawingRectangle = drawingRectangle;
        }
        public abstract void Draw();
        /// <summary>
        /// A null or empty color falls back to black before it is converted.
        /// </summary>
        protected System.Windows.Media.Color ToMediaColor(System.Drawing.Color? color) {
            if (color.GetValueOrDefault().IsEmpty)
                color = System.Drawing.Color.Black;
            return ((System.Drawing.Color)color).ToWpfColor();
        }
    }
}
