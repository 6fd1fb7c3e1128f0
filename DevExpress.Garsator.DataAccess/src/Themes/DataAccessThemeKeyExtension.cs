/*
 * XAML markup extension that builds theme keys from DataAccessThemeKeys values.
 */
using DevExpress.Utils;
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.DataAccess.Themes {
	public class DataAccessThemeKeyExtension : ThemeKeyExtensionBase<DataAccessThemeKeys> {
		public DataAccessThemeKeyExtension() {
		}
	}
}
