// Stand-in for the control suite's badge control (absent framework), built on WPF's ContentControl.
using System;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class BadgeControl : ContentControl {
        public static readonly DependencyProperty BadgeProperty = DependencyProperty.Register("Badge", typeof(Badge), typeof(BadgeControl));
        public static readonly DependencyProperty ContentFormatProviderProperty = DependencyProperty.Register("ContentFormatProvider", typeof(IFormatProvider), typeof(BadgeControl));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius?), typeof(BadgeControl));
        public static readonly DependencyProperty KindProperty = DependencyProperty.Register("Kind", typeof(BadgeKind), typeof(BadgeControl));
        public static readonly DependencyProperty ShapeProperty = DependencyProperty.Register("Shape", typeof(BadgeShape), typeof(BadgeControl));
    }
}
