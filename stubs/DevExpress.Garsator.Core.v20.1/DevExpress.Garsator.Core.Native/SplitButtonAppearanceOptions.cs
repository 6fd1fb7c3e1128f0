// Stand-in for the control suite's split button appearance options (absent framework): attached properties only.
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
    /// <summary>
    /// None of these attached properties has static Get or Set accessors here, so XAML cannot set
    /// them by name.
    /// </summary>
    public static class SplitButtonAppearanceOptions {
        public static readonly DependencyProperty HasSeparatorBorderBrushProperty = DependencyProperty.RegisterAttached("HasSeparatorBorderBrush", typeof(bool), typeof(SplitButtonAppearanceOptions));
        public static readonly DependencyProperty HasSeparatorThicknessProperty = DependencyProperty.RegisterAttached("HasSeparatorThickness", typeof(bool), typeof(SplitButtonAppearanceOptions));
        public static readonly DependencyProperty SeparatorBorderBrushProperty = DependencyProperty.RegisterAttached("SeparatorBorderBrush", typeof(Brush), typeof(SplitButtonAppearanceOptions));
        public static readonly DependencyProperty SeparatorThicknessProperty = DependencyProperty.RegisterAttached("SeparatorThickness", typeof(Thickness), typeof(SplitButtonAppearanceOptions));
    }
}
