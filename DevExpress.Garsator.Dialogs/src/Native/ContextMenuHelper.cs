/*
 * Turns context-menu theme resources into whole-pixel sizes for images, glyphs, separators and
 * items, and supplies the glyph shapes, colours and font used to paint menu items. Each padding
 * size is built the same way: the left+right and top+bottom sums of a WPF Thickness are rounded up
 * to integers and paired into a SIZE. The image, glyph and separator sizes then add fixed content
 * (the 16-pixel image, the measured glyph outline, the 1-pixel separator line) to those paddings.
 * Colour choice gives the disabled state priority over hover.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.ContextMenu;
using Color = System.Windows.Media.Color;

namespace DevExpress.Garsator.Dialogs.Native {
    internal static class ContextMenuHelper {
        /// <summary>
        /// Image edge length in pixels, added to the image padding on both axes.
        /// </summary>
        public const int DefaultImageSize = 16;
        /// <summary>
        /// Thickness of the separator line, added only to the vertical margin.
        /// </summary>
        public const int SeparatorHeight = 1;
        /// <summary>
        /// Copies the alpha, red, green and blue channels unchanged into a GDI+ colour.
        /// </summary>
        public static System.Drawing.Color ToDrawingColor(this Color color) {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static SIZE GetImagePadding(this ContextMenuResources resources) {
            return new SIZE(
                GetLineThickness(resources.MenuItemImagePadding, Orientation.Horizontal).Ceiling(),
                GetLineThickness(resources.MenuItemImagePadding, Orientation.Vertical).Ceiling());
        }

        /// <summary>
        /// For example, padding of 2+2 horizontal and 1+1 vertical gives 4 and 2, so the size is 20
        /// by 18.
        /// </summary>
        public static SIZE GetImageSize(this ContextMenuResources resources) {
            var padding = GetImagePadding(resources);
            return new SIZE(padding.cx + DefaultImageSize, padding.cy + DefaultImageSize);
        }

        public static SIZE GetGlyphPadding(this ContextMenuResources resources) {
            return new SIZE(
                GetLineThickness(resources.MenuItemGlyphPadding, Orientation.Horizontal).Ceiling(),
                GetLineThickness(resources.MenuItemGlyphPadding, Orientation.Vertical).Ceiling());
        }

        /// <summary>
        /// The outline from GetGlyphPath has bounds 0,0 to 5,10, so the glyph measures 5 by 10
        /// before padding is added; the path is disposed right after measuring because each call
        /// creates a new one.
        /// </summary>
        public static SIZE GetGlyphSize(this ContextMenuResources resources) {
            var path = GetGlyphPath();
            var gs = path.GetBounds().Size.RoundToSize();
            path.Dispose();

            var gp = GetGlyphPadding(resources);
            return new SIZE(gs.cx + gp.cx, gs.cy + gp.cy);
        }

        /// <summary>
        /// Draws a chevron pointing right, 5 wide and 10 tall; the caller owns and must dispose the
        /// returned path.
        /// </summary>
        public static GraphicsPath GetGlyphPath() {
            var path = new GraphicsPath();
            path.AddLine(new PointF(0, 0), new PointF(5, 5));
            path.AddLine(new PointF(0, 10), new PointF(5, 5));
            return path;
        }

        /// <summary>
        /// A check mark inside roughly a 10-by-7 box; because both lines are in one open figure,
        /// GDI+ also joins (3,6) to (4,6).
        /// </summary>
        public static GraphicsPath GetCheckGlyphPath() {
            var path = new GraphicsPath();
            path.AddLine(new PointF(1, 4), new PointF(3, 6));
            path.AddLine(new PointF(4, 6), new PointF(9, 0));
            return path;
        }

        public static SIZE GetSeparatorPadding(this ContextMenuResources resources) {
            return new SIZE(
                GetLineThickness(resources.MenuSeparatorMargin, Orientation.Horizontal).Ceiling(),
                GetLineThickness(resources.MenuSeparatorMargin, Orientation.Vertical).Ceiling());
        }

        public static SIZE GetSeparatorSize(this ContextMenuResources resources) {
            var separatorPadding = GetSeparatorPadding(resources);
            // Only the height grows by the line thickness, so the width is just the horizontal
            // margin.
            return new SIZE(separatorPadding.cx, separatorPadding.cy + SeparatorHeight);
        }

        public static SIZE GetItemPadding(this ContextMenuResources resources) {
            return new SIZE(
                GetLineThickness(resources.MenuItemPadding, Orientation.Horizontal).Ceiling(),
                GetLineThickness(resources.MenuItemPadding, Orientation.Vertical).Ceiling());
        }

        /// <summary>
        /// Horizontal means the sum of the left and right sides, and vertical the sum of the top
        /// and bottom; any other enum value, such as an out-of-range cast, throws.
        /// </summary>
        public static double GetLineThickness(this Thickness thickness, Orientation line) {
            switch (line) {
                case Orientation.Horizontal:
                    return thickness.Left + thickness.Right;
                case Orientation.Vertical:
                    return thickness.Top + thickness.Bottom;
                default:
                    throw new InvalidOperationException("Orientation");
            }
        }

        public static SIZE RoundToSize(this SizeF size) {
            return new SIZE(size.Width.Ceiling(), size.Height.Ceiling());
        }

        /// <summary>
        /// Rounds up before truncating, so 4.2 becomes 5 and -0.5 becomes 0.
        /// </summary>
        public static int Ceiling(this double x) {
            return (int)Math.Ceiling(x);
        }
        public static int Ceiling(this float x) {
            return (int)Math.Ceiling(x);
        }

        /// <summary>
        /// Rectangle.Ceiling rounds each of position and size up.
        /// </summary>
        public static Rectangle RoundToRectangle(this RectangleF rectangle) {
            return Rectangle.Ceiling(rectangle);
        }

        /// <summary>
        /// Removes every ampersand, so "Save &amp;As" shows as "Save As" and "A &amp;&amp; B"
        /// becomes "A  B".
        /// </summary>
        public static string GetMenuItemText(this string menuItemText) {
            return menuItemText.Replace("&", "");
        }

        /// <summary>
        /// Returns a new Font on each call, based on the system menu font; the caller must dispose
        /// it.
        /// </summary>
        public static Font GetMenuDrawingFont(System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular) {
            return new Font(System.Drawing.SystemFonts.MenuFont, fontStyle);
        }

        /// <summary>
        /// Disabled is checked first, so an item that is both Disabled and Hot gets the disabled
        /// background.
        /// </summary>
        public static Color GetMenuItemBackground(this ContextMenuResources resource, DrawItemState itemState) {
            if (itemState.HasFlag(DrawItemState.Disabled))
                return resource.MenuItemDisabledBackground;
            if (!itemState.HasFlag(DrawItemState.Hot))
                return resource.MenuItemNormalBackground;
            return resource.MenuItemHoverBackground;
        }

        /// <summary>
        /// Uses the same precedence as the background: disabled, then normal when not hot, then
        /// hover.
        /// </summary>
        public static Color GetMenuItemForeground(this ContextMenuResources resource, DrawItemState itemState) {
            if (itemState.HasFlag(DrawItemState.Disabled))
                return resource.MenuItemDisabledForeground;
            if (!itemState.HasFlag(DrawItemState.Hot))
                return resource.MenuItemNormalForeground;
            return resource.MenuItemHoverForeground;
        }
    }
}
