/*
 * Gives XAML a theme-key markup extension keyed by FilterStringEditorTemplateKeys, adding nothing
 * to its base.
 */
using DevExpress.Garsator.Utils.Themes;
using Dict = DevExpress.Garsator.DataAccess.Native.Editors.FilterStringEditorTemplateKeys;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class FilterStringEditorThemeKeysExtension : ThemeKeyExtensionBase<FilterStringEditorTemplateKeys> {
	}
}
