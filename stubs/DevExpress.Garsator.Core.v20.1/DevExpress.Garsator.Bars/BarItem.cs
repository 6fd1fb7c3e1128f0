// Stand-in for the control suite's bar item (absent framework).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class BarItem : FrameworkContentElement, IBarItem, IBarManagerControllerAction {
        public static readonly DependencyProperty UseLightweightTemplatesProperty = DependencyProperty.Register("UseLightweightTemplates", typeof(bool), typeof(BarItem));
        protected bool useLightweightTemplatesEntry;
        public object Content { get; set; }
        public ImageSource Glyph { get; set; }
        public bool IsVisible { get; set; }
        public BarItemDisplayMode BarItemDisplayMode { get; set; }
        public event RoutedEventHandler ItemClick;
        protected virtual void OnItemClick(BarItemLink link, IBarItemLinkControl linkControl) {
        }
        public IEnumerable<IBarItemLinkControl> GetLinkControls() {
            return default;
        }
        /// <summary>
        /// These four fields are never registered, so they stay null in this stub; the library's
        /// are registered dependency properties.
        /// </summary>
        public static readonly DependencyProperty GlyphProperty;
        public static readonly DependencyProperty ContentProperty;
        public static readonly DependencyProperty HintProperty;
        public static readonly DependencyProperty KeyGestureProperty;
        public object CommandParameter { get; set; }
        protected virtual void OnLoaded(object sender, System.Windows.RoutedEventArgs e) {
        }
        protected virtual void OnUnloaded(object sender, System.Windows.RoutedEventArgs e) {
        }
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(BarItem));
    }
}
