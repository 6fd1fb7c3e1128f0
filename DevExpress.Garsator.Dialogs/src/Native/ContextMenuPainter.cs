/*
 * Paints an owner-drawn context menu with GDI+, taking every color, padding and size from a
 * ContextMenuResources object loaded from the assembly's WPF resource dictionary. MeasureItem and
 * DrawItem both branch on the item type. Buttons and check items share one measurement and one
 * left-to-right layout: background, then image or check mark, then text, then a submenu arrow.
 * Separators get a size from the resources and a thin bar, and any other type throws
 * NotImplementedException. Every measure and draw call reads the resources field, so the
 * constructor must be able to load them.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Drawing.Drawing2D;
using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.ContextMenu;

namespace DevExpress.Garsator.Dialogs.Native {
    public class ContextMenuPainter : IContextMenuPainter {
        readonly ContextMenuResources Resources;
        const string ContextMenuResourcesKey = "ContextMenuResources";

        /// <summary>
        /// Loads Themes/Generic/Resources.xaml from the named assembly through a pack URI and keeps
        /// only the ContextMenuResources entry. If that entry is not a ContextMenuResources, the
        /// as-cast leaves Resources null.
        /// </summary>
        public ContextMenuPainter() {
            var resources = new ResourceDictionary();
            resources.Source = new Uri(string.Format(@"pack://application:,,,/{0};component/Themes/Generic/Resources.xaml", "DevExpress.Garsator.Dialogs.v20.1"));
            Resources = resources[ContextMenuResourcesKey] as ContextMenuResources;
        }

        Color IContextMenuPainter.GetMenuBackGroundColor() {
            return Resources.MenuBackground.ToDrawingColor();
        }

        /// <summary>
        /// Check items are measured exactly like buttons. Separators take a size straight from the
        /// resources.
        /// </summary>
        SIZE IContextMenuPainter.MeasureItem(Graphics g, MenuItemInfoBase menuItemInfo) {
            switch (menuItemInfo.ItemType) {
                case ItemType.Button:
                    return MeasureButton(g, menuItemInfo);
                case ItemType.Check:
                    return MeasureCheck(g, menuItemInfo);
                case ItemType.Separator:
                    return MeasureSeparator(g, menuItemInfo);
                default:
                    throw new NotImplementedException("Unsupported menu item type: " + menuItemInfo.ItemType.ToString());
            }
        }
        /// <summary>
        /// Width is the image column, the text and the arrow column laid side by side. Height is
        /// the tallest of image, font line and arrow. Item padding is added on top of both. For
        /// example, image 24x16, text 60 wide, arrow 12x8 and font height 15 give 96 by 16 before
        /// padding. The font is always the regular style here, whatever style DrawItemContent later
        /// uses.
        /// </summary>
        SIZE MeasureButton(Graphics g, MenuItemInfoBase menuItemInfo) {
            Font menuFont = ContextMenuHelper.GetMenuDrawingFont(System.Drawing.FontStyle.Regular);
            SIZE imageSize = Resources.GetImageSize();
            SIZE glyphSize = Resources.GetGlyphSize();

            SIZE textSize = g.MeasureString(menuItemInfo.Text.GetMenuItemText(), menuFont).RoundToSize();
            int totalWidth = imageSize.cx + textSize.cx + glyphSize.cx;
            int totalHeight = Math.Max(Math.Max(imageSize.cy, menuFont.Height), glyphSize.cy);

            SIZE contentPadding = Resources.GetItemPadding();

            return new SIZE(contentPadding.cx + totalWidth, contentPadding.cy + totalHeight);
        }
        SIZE MeasureCheck(Graphics g, MenuItemInfoBase menuItemInfo) {
            return MeasureButton(g, menuItemInfo);
        }
        SIZE MeasureSeparator(Graphics g, MenuItemInfoBase menuItemInfo) {
            return Resources.GetSeparatorSize();
        }

        /// <summary>
        /// Reached only through the IContextMenuPainter interface, like the other explicit members.
        /// The item type picks the drawing routine, and unknown types throw.
        /// </summary>
        void IContextMenuPainter.DrawItem(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
            switch (menuItemInfo.ItemType) {
                case ItemType.Button:
                    DrawButton(g, menuItemInfo, drawInfo);
                    break;
                case ItemType.Check:
                    DrawCheck(g, menuItemInfo, drawInfo);
                    break;
                case ItemType.Separator:
                    DrawSeparator(g, menuItemInfo, drawInfo);
                    break;
                default:
                    throw new NotImplementedException("Unsupported menu item type: " + menuItemInfo.ItemType.ToString());
            }
        }
        /// <summary>
        /// Painting order matters: the background is filled first so the image, text and arrow are
        /// drawn over it.
        /// </summary>
        void DrawButton(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
            DrawItemBackground(g, drawInfo.Bounds.RoundToRectangle(), drawInfo.State);
            DrawItemImage(g, menuItemInfo.GetImage(ImageType.Normal), drawInfo.Bounds);
            DrawItemContent(g, menuItemInfo, drawInfo);
            DrawGlyph(g, drawInfo, menuItemInfo.HasSubMenu);
        }

        /// <summary>
        /// A null image leaves the image column blank. The image is always drawn at 16x16, offset
        /// by item padding plus image padding.
        /// </summary>
        private void DrawItemImage(Graphics g, Image image, RectangleF bounds) {
            if (image == null) return;
            int imageLeft = bounds.X.Ceiling() + Resources.MenuItemPadding.Left.Ceiling() + Resources.MenuItemImagePadding.Left.Ceiling();
            int imageTop = bounds.Y.Ceiling() + Resources.MenuItemPadding.Top.Ceiling() + Resources.MenuItemImagePadding.Top.Ceiling();
            // Centers the 16-pixel image in the height left after both paddings, using integer
            // division. For example, a 30-high item with item padding cy 8 and image padding cy 4
            // gives (30 - 28) / 2 = 1.
            int vertOffset = (bounds.Height.Ceiling() - (16 + (Resources.GetItemPadding().cy + Resources.GetImagePadding().cy))) / 2;
            g.DrawImage(image, new Rectangle(imageLeft, imageTop + vertOffset, 16, 16));
        }

        /// <summary>
        /// Check items never draw their own image. The image column holds only the check mark, and
        /// only while the item is checked.
        /// </summary>
        void DrawCheck(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
            DrawItemBackground(g, drawInfo.Bounds.RoundToRectangle(), drawInfo.State);
            DrawCheckImage(g, drawInfo);
            DrawItemContent(g, menuItemInfo, drawInfo);
            DrawGlyph(g, drawInfo, menuItemInfo.HasSubMenu);
        }
        void DrawCheckImage(Graphics g, DrawItemInfo drawInfo) {
            // An unchecked item draws nothing here, so its image column stays as plain background.
            if (!drawInfo.State.HasFlag(DrawItemState.Checked)) return;
            using (Pen penCheck = new Pen(Resources.GetMenuItemForeground(drawInfo.State).ToDrawingColor()))
            using (GraphicsPath gp = ContextMenuHelper.GetCheckGlyphPath()) {
                double checkLeft = drawInfo.Bounds.X + Resources.MenuItemPadding.Left + Resources.MenuItemImagePadding.Left;
                double checkTop = drawInfo.Bounds.Y + Resources.MenuItemPadding.Top + Resources.MenuItemImagePadding.Top;
                // Vertical centering uses the check path's own bounds height in place of the fixed
                // 16 used for images.
                float vertOffset = (drawInfo.Bounds.Height - (Resources.GetItemPadding().cy + Resources.GetImagePadding().cy + gp.GetBounds().Height)) / 2;
                using (Matrix matrx = new Matrix()) {
                    // Transform moves the path's points in place to the image column, and the path
                    // is drawn from there.
                    matrx.Translate((float)checkLeft, (float)(checkTop + vertOffset));
                    gp.Transform(matrx);
                    g.DrawPath(penCheck, gp);
                }
            }
        }

        void DrawItemBackground(Graphics g, Rectangle bounds, DrawItemState state) {
            // The item state picks the fill color through GetMenuItemBackground.
            g.FillRectangle(new SolidBrush(Resources.GetMenuItemBackground(state).ToDrawingColor()), bounds);
        }
        void DrawItemContent(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
            // Unlike MeasureButton, the font style here comes from drawInfo.Font.
            Font menuFont = ContextMenuHelper.GetMenuDrawingFont(drawInfo.Font.Style);
            // Text starts right after the image column, counted from the left item padding. Image
            // padding is not added again.
            int contentLeft = drawInfo.Bounds.X.Ceiling() + Resources.MenuItemPadding.Left.Ceiling() + Resources.GetImageSize().cx;
            int contentTop = drawInfo.Bounds.Y.Ceiling() + Resources.MenuItemPadding.Top.Ceiling();
            // Centers one font line in the height left after item padding. For example, height 30,
            // padding cy 8 and font height 15 give (30 - 23) / 2 = 3.
            int vertOffset = (drawInfo.Bounds.Height.Ceiling() - (Resources.GetItemPadding().cy + menuFont.Height)) / 2;
            g.DrawString(menuItemInfo.Text.GetMenuItemText(), menuFont, new SolidBrush(Resources.GetMenuItemForeground(drawInfo.State).ToDrawingColor()), contentLeft, contentTop + vertOffset);
        }
        /// <summary>
        /// Items without a submenu get no arrow.
        /// </summary>
        void DrawGlyph(Graphics g, DrawItemInfo drawInfo, bool hasSubMenu) {
            if (!hasSubMenu) return;
            using (Pen penGlyph = new Pen(Resources.GetMenuItemForeground(drawInfo.State).ToDrawingColor()))
            using (GraphicsPath gp = ContextMenuHelper.GetGlyphPath()) {
                // The arrow is right-aligned. For example, X 0, width 200, right padding 8 and
                // glyph width 10 put its left edge at 182.
                double glyphLeft = drawInfo.Bounds.X + (drawInfo.Bounds.Width - Resources.MenuItemPadding.Right - Resources.GetGlyphSize().cx);
                double glyphTop = drawInfo.Bounds.Y + Resources.MenuItemPadding.Top + Resources.MenuItemGlyphPadding.Top;
                float vertOffset = (drawInfo.Bounds.Height - (Resources.GetItemPadding().cy + Resources.GetGlyphSize().cy)) / 2;
                using (Matrix matrx = new Matrix()) {
                    matrx.Translate((float)glyphLeft, (float)(glyphTop + vertOffset));
                    gp.Transform(matrx);
                    g.DrawPath(penGlyph, gp);
                }
            }
        }

        void DrawSeparator(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo) {
            // The separator is a bar one unit high. It is inset by the separator margin at left
            // and top, and its width is shortened by the separator padding's cx.
            g.FillRectangle(new SolidBrush(Resources.MenuSeparatorBackground.ToDrawingColor()),
                new RectangleF(drawInfo.Bounds.Left + (float)Resources.MenuSeparatorMargin.Left, drawInfo.Bounds.Top + (float)Resources.MenuSeparatorMargin.Top, drawInfo.Bounds.Width - Resources.GetSeparatorPadding().cx, 1));
        }
    }
}
