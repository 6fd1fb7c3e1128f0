// Stand-in for the control suite's button (absent framework), built on WPF's ToggleButton; it only toggles when ButtonKind is Toggle.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace DevExpress.Garsator.Core
{
    public partial class SimpleButton : ToggleButton
    {
        public static readonly DependencyProperty ButtonKindProperty = DependencyProperty.Register("ButtonKind", typeof(ButtonKind), typeof(SimpleButton));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(SimpleButton));
        public static readonly DependencyProperty DelayProperty = DependencyProperty.Register("Delay", typeof(int), typeof(SimpleButton));
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(SimpleButton));
        public static readonly DependencyProperty GlyphAlignmentProperty = DependencyProperty.Register("GlyphAlignment", typeof(Dock), typeof(SimpleButton));
        public static readonly DependencyProperty GlyphHeightProperty = DependencyProperty.Register("GlyphHeight", typeof(double?), typeof(SimpleButton));
        public static readonly DependencyProperty GlyphToContentOffsetProperty = DependencyProperty.Register("GlyphToContentOffset", typeof(double), typeof(SimpleButton));
        public static readonly DependencyProperty GlyphWidthProperty = DependencyProperty.Register("GlyphWidth", typeof(double?), typeof(SimpleButton));
        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", typeof(int), typeof(SimpleButton));

        public ButtonKind ButtonKind
        {
            get { return (ButtonKind)GetValue(ButtonKindProperty); }
            set { SetValue(ButtonKindProperty, value); }
        }

        /// <summary>
        /// Unlike the WPF ToggleButton it derives from, a click flips IsChecked only when
        /// ButtonKind is Toggle.
        /// </summary>
        protected override void OnToggle()
        {
            if (ButtonKind == ButtonKind.Toggle)
                base.OnToggle();
        }
    }
}
