/*
 * A format map whose theme name is either an explicitly stored value or one looked up from the
 * control's theme settings. Its default background and foreground colours come from the control's
 * brushes. While the control is loaded, it listens for theme changes and stores the control's new
 * theme name.
 */
using DevExpress.Garsator.CodeView.ColorMaps;
using DevExpress.Garsator.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.View {
    public class DocumentViewThemingFormatMap : ThemingFormatMap {
        /// <summary>
        /// Falls back to DefaultColorFormatMap when there is no control, and passes the same
        /// default to TryGetColor for brushes that yield no colour.
        /// </summary>
        class DocumentViewFormatMap : ColorFormatMap {
            public Control Control { get; private set; }
            public DocumentViewFormatMap(Control control) {
                this.Control = control;
            }
            public override Color DefaultBackground {
                get {
                    if(Control == null)
                        return DefaultColorFormatMap.Background;
                    return Control.Background.TryGetColor(DefaultColorFormatMap.Background);
                }
            }
            public override Color DefaultForeground {
                get {
                    if(Control == null) return DefaultColorFormatMap.Foreground;
                    return Control.Foreground.TryGetColor(DefaultColorFormatMap.Foreground);
                }
            }
        }
        string GetCurrentThemeName() {
            // The lookup checks the theme tree walker first, then the control's own theme name,
            // then the theme name of the control's root parent.
            if (Control == null) {
                return null;
            }
            ThemeTreeWalker themeTreeWalker = ThemeManager.GetTreeWalker(Control);
            if(themeTreeWalker != null)
                return themeTreeWalker.ThemeName;
            return ThemeManager.GetThemeName(Control) ??
                   ThemeManager.GetThemeName(Control.GetRootParent());
        }
        public Control Control { get; private set; }
        public DocumentViewThemingFormatMap(Control control) : base(new DocumentViewFormatMap(control)) {
            this.Control = control;
            // Without a control there are no theme subscriptions, and CurrentTheme stays whatever
            // is assigned.
            if(Control != null) {
                Control.Loaded += OnLoaded;
                Control.Unloaded += OnUnloaded;
            }
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            ThemeManager.AddThemeChangedHandler(Control, ThemeManager_ThemeChanged);
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            ThemeManager.RemoveThemeChangedHandler(Control, ThemeManager_ThemeChanged);
        }
        void ThemeManager_ThemeChanged(object sender, EventArgs e) {
            // If the control reports no theme name, null is stored, and the getter then falls back
            // to the full lookup.
            CurrentTheme = ThemeManager.GetThemeName(Control);
        }
        public override string CurrentTheme {
            get {
                // A stored theme name takes precedence; the lookup runs on each read only while
                // none is stored.
                return base.CurrentTheme ?? GetCurrentThemeName();
            }
            set {
                base.CurrentTheme = value;
            }
        }
    }
}
