/*
 * Names eight ruler theme keys, values 0 to 7, covering brushes, backgrounds, a font size and a
 * size.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum RulerThemeKeys {
        Shadow,
        Foreground,
        HorizontalBackground,
        VerticalBackground,
        BorderBrush,
        TickBrush,
        ScaleFontSize,
        Size
    }
}
