/*
 * Holds the theme values the context menu painter reads. There are eight colors, for the menu,
 * item backgrounds and foregrounds per state, and the separator. There are four thicknesses, for
 * item, image and glyph padding and the separator margin. Each is a WPF dependency property, so a
 * resource dictionary can set it from XAML. The static constructor registers all twelve, with
 * default(Color) (all channels zero) or a zero Thickness as the default. The CLR properties only
 * wrap GetValue and SetValue, so anything not set in XAML keeps those defaults.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Dialogs.Native {
    public sealed class ContextMenuResources : DependencyObject {
        /// <summary>
        /// Public static fields assigned once, by the static constructor through out parameters.
        /// They are the keys GetValue and SetValue use below.
        /// </summary>
        public static readonly DependencyProperty MenuBackgroundProperty;
        public static readonly DependencyProperty MenuItemNormalBackgroundProperty;
        public static readonly DependencyProperty MenuItemHoverBackgroundProperty;
        public static readonly DependencyProperty MenuItemDisabledBackgroundProperty;
        public static readonly DependencyProperty MenuItemNormalForegroundProperty;
        public static readonly DependencyProperty MenuItemHoverForegroundProperty;
        public static readonly DependencyProperty MenuItemDisabledForegroundProperty;
        public static readonly DependencyProperty MenuSeparatorBackgroundProperty;
        public static readonly DependencyProperty MenuItemPaddingProperty;
        public static readonly DependencyProperty MenuItemImagePaddingProperty;
        public static readonly DependencyProperty MenuItemGlyphPaddingProperty;
        public static readonly DependencyProperty MenuSeparatorMarginProperty;

        /// <summary>
        /// Each Register call pairs a property expression with the static field it fills and that
        /// property's default value. The chain must assign every field before any instance reads a
        /// property.
        /// </summary>
        static ContextMenuResources() {
            DependencyPropertyRegistrator<ContextMenuResources>.New()
                .Register(x => x.MenuBackground, out MenuBackgroundProperty, default(Color))
                .Register(x => x.MenuItemNormalBackground, out MenuItemNormalBackgroundProperty, default(Color))
                .Register(x => x.MenuItemHoverBackground, out MenuItemHoverBackgroundProperty, default(Color))
                .Register(x => x.MenuItemDisabledBackground, out MenuItemDisabledBackgroundProperty, default(Color))
                .Register(x => x.MenuItemNormalForeground, out MenuItemNormalForegroundProperty, default(Color))
                .Register(x => x.MenuItemHoverForeground, out MenuItemHoverForegroundProperty, default(Color))
                .Register(x => x.MenuItemDisabledForeground, out MenuItemDisabledForegroundProperty, default(Color))
                .Register(x => x.MenuSeparatorBackground, out MenuSeparatorBackgroundProperty, default(Color))
                .Register(x => x.MenuItemPadding, out MenuItemPaddingProperty, default(Thickness))
                .Register(x => x.MenuItemImagePadding, out MenuItemImagePaddingProperty, default(Thickness))
                .Register(x => x.MenuItemGlyphPadding, out MenuItemGlyphPaddingProperty, default(Thickness))
                .Register(x => x.MenuSeparatorMargin, out MenuSeparatorMarginProperty, default(Thickness));
        }

        /// <summary>
        /// Read by the painter's GetMenuBackGroundColor as the color of the whole menu surface.
        /// </summary>
        public Color MenuBackground {
            get { return (Color)GetValue(MenuBackgroundProperty); }
            set { SetValue(MenuBackgroundProperty, value); }
        }
        /// <summary>
        /// The painter never reads the three item background colors directly. It asks
        /// GetMenuItemBackground with the item's draw state.
        /// </summary>
        public Color MenuItemNormalBackground {
            get { return (Color)GetValue(MenuItemNormalBackgroundProperty); }
            set { SetValue(MenuItemNormalBackgroundProperty, value); }
        }
        public Color MenuItemHoverBackground {
            get { return (Color)GetValue(MenuItemHoverBackgroundProperty); }
            set { SetValue(MenuItemHoverBackgroundProperty, value); }
        }
        public Color MenuItemDisabledBackground {
            get { return (Color)GetValue(MenuItemDisabledBackgroundProperty); }
            set { SetValue(MenuItemDisabledBackgroundProperty, value); }
        }
        /// <summary>
        /// Likewise, the foreground colors reach the painter only through
        /// GetMenuItemForeground(state). That color is used for the text, the check mark and the
        /// submenu arrow.
        /// </summary>
        public Color MenuItemNormalForeground {
            get { return (Color)GetValue(MenuItemNormalForegroundProperty); }
            set { SetValue(MenuItemNormalForegroundProperty, value); }
        }
        public Color MenuItemHoverForeground {
            get { return (Color)GetValue(MenuItemHoverForegroundProperty); }
            set { SetValue(MenuItemHoverForegroundProperty, value); }
        }
        public Color MenuItemDisabledForeground {
            get { return (Color)GetValue(MenuItemDisabledForegroundProperty); }
            set { SetValue(MenuItemDisabledForegroundProperty, value); }
        }
        /// <summary>
        /// Fill color of the separator bar.
        /// </summary>
        public Color MenuSeparatorBackground {
            get { return (Color)GetValue(MenuSeparatorBackgroundProperty); }
            set { SetValue(MenuSeparatorBackgroundProperty, value); }
        }
        /// <summary>
        /// The painter uses its Left and Top to offset image, text, check and arrow, and its Right
        /// to right-align the arrow.
        /// </summary>
        public Thickness MenuItemPadding {
            get { return (Thickness)GetValue(MenuItemPaddingProperty); }
            set { SetValue(MenuItemPaddingProperty, value); }
        }
        /// <summary>
        /// Only Left and Top are read directly, to place the image and the check mark inside the
        /// item.
        /// </summary>
        public Thickness MenuItemImagePadding {
            get { return (Thickness)GetValue(MenuItemImagePaddingProperty); }
            set { SetValue(MenuItemImagePaddingProperty, value); }
        }
        /// <summary>
        /// Only Top is read directly, to place the submenu arrow vertically.
        /// </summary>
        public Thickness MenuItemGlyphPadding {
            get { return (Thickness)GetValue(MenuItemGlyphPaddingProperty); }
            set { SetValue(MenuItemGlyphPaddingProperty, value); }
        }
        /// <summary>
        /// Left and Top inset the separator bar inside its item bounds.
        /// </summary>
        public Thickness MenuSeparatorMargin {
            get { return (Thickness)GetValue(MenuSeparatorMarginProperty); }
            set { SetValue(MenuSeparatorMarginProperty, value); }
        }
    }
}
