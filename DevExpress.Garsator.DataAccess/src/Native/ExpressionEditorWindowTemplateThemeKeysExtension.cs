/*
 * Adds nothing to ThemeKeyExtensionBase beyond fixing its key type to
 * ExpressionEditorWindowTemplateKeys.
 */
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ExpressionEditorWindowTemplateThemeKeysExtension : ThemeKeyExtensionBase<ExpressionEditorWindowTemplateKeys> {
    }
}
