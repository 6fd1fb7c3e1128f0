// Stand-in for the control suite's badge border (absent framework), built on WPF's Border.
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Core {
    public class BadgeBorder : Border {
        public static readonly DependencyProperty IgnoreCornerRadiusProperty = DependencyProperty.Register("IgnoreCornerRadius", typeof(bool), typeof(BadgeBorder));
        public static readonly DependencyProperty ShapeProperty = DependencyProperty.Register("Shape", typeof(BadgeShape), typeof(BadgeBorder));
    }
}
