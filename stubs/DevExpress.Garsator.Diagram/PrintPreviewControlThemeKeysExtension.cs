// Stand-in for the print preview control's theme key markup extension (absent from the part's sources); it is keyed by the part's own theme key enum, so it builds with the part.
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.Diagram.Themes {
    public class PrintPreviewControlThemeKeysExtension : ThemeKeyExtensionBase<PrintPreviewControlThemeKeys> {
    }
}
