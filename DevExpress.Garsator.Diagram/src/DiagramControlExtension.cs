/*
 * Resolves a resource through an element's resource lookup by wrapping the given theme key in a
 * new key-extension object of the requested type.
 */
using System.Windows;
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.Diagram {
	static class DiagramControlExtension {
		/// <summary>
		/// FindResource throws when nothing matches, and the cast throws if the found resource
		/// isn't TResourceType.
		/// </summary>
		internal static TResourceType FindResourceByThemeKey<TThemeKeysExtension, TThemeKey, TResourceType>(this FrameworkElement diagram, TThemeKey themeKey)
			where TThemeKeysExtension : ThemeKeyExtensionBase<TThemeKey>, new() {
			var themeKeysExtension = new TThemeKeysExtension() { ResourceKey = themeKey };
			return (TResourceType)diagram.FindResource(themeKeysExtension);
		}
	}
}
