// Stand-in for the report designer's dialog theme key markup extension (absent framework).
using DevExpress.Garsator.Utils.Themes;
namespace DevExpress.Garsator.Reports.UserDesigner.Themes {
    public class ReportDesignerDialogThemeKeysExtension : ThemeKeyExtensionBase<ReportDesignerDialogThemeKeys> {
    }
}
