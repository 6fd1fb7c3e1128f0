// Stand-in for the control suite's split button (absent framework), built on WPF's Button.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
    public class SplitButton : System.Windows.Controls.Button {
        public static readonly DependencyProperty ArrowBackgroundProperty = DependencyProperty.Register("ArrowBackground", typeof(Brush), typeof(SplitButton));
        public static readonly DependencyProperty ArrowBorderBrushProperty = DependencyProperty.Register("ArrowBorderBrush", typeof(Brush), typeof(SplitButton));
        public static readonly DependencyProperty ArrowBorderThicknessProperty = DependencyProperty.Register("ArrowBorderThickness", typeof(Thickness), typeof(SplitButton));
        public static readonly DependencyProperty ArrowCornerRadiusProperty = DependencyProperty.Register("ArrowCornerRadius", typeof(CornerRadius), typeof(SplitButton));
        public static readonly DependencyProperty SeparatorBorderBrushProperty = DependencyProperty.Register("SeparatorBorderBrush", typeof(Brush), typeof(SplitButton));
        public static readonly DependencyProperty SeparatorThicknessProperty = DependencyProperty.Register("SeparatorThickness", typeof(Thickness), typeof(SplitButton));
        public object PopupContent { get; set; }
        public System.Windows.Media.ImageSource Glyph { get; set; }
        public bool IsPopupOpen { get; set; }
    }
}
