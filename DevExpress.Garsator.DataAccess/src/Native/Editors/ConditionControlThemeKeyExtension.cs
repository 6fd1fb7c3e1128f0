/*
 * Markup extension for theme resource keys of the condition control.
 */
using System.Windows;
using DevExpress.Garsator.Utils.Themes;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ConditionControlThemeKeyExtension : ThemeKeyExtensionBase<ConditionControlThemeKeys> { }
}
