/*
 * Bar button that displays one ViewMode: whenever ViewMode changes, its glyph and caption are
 * replaced with the SVG image and localized text that PlatformHelper gives for that mode.
 */
using DevExpress.Dialogs.Core.View;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using System.Windows;

namespace DevExpress.Garsator.Dialogs.Native {
    public class ViewModeBarButton : BarButtonItem {
        public static readonly DependencyProperty ViewModeProperty;
        static ViewModeBarButton() {
            // The callback fires only on an actual change, so a button left at the ExtraLargeIcons
            // default gets no glyph or caption from it.
            DependencyPropertyRegistrator<ViewModeBarButton>.New()
                .Register(x => x.ViewMode, out ViewModeProperty, ViewMode.ExtraLargeIcons, d => d.OnViewModeChanged());
        }
        public ViewMode ViewMode {
            get { return (ViewMode)GetValue(ViewModeProperty); }
            set { SetValue(ViewModeProperty, value); }
        }
        private void OnViewModeChanged() {
            Glyph = PlatformHelper.GetViewModeSvgImage(ViewMode);
            Content = PlatformHelper.GetViewModeLocalizedString(ViewMode);
        }
    }
}
