/*
 * XAML markup extension that yields the localized string for its StringId.
 */
using System;
using DevExpress.DataAccess.UI.Localization;
using System.Text.RegularExpressions;

namespace DevExpress.Garsator.DataAccess.Localization {
	public class DataAccessUIStringIdExtension : System.Windows.Markup.MarkupExtension {
		public DataAccessUIStringId StringId { get; set; }

		public override object ProvideValue(IServiceProvider serviceProvider) {
			// Same pattern as the GetString extension, so "&&" becomes "&" and any other "&x"
			// becomes "x".
			return Regex.Replace(DataAccessUILocalizer.GetString(StringId), "&(.?)", "$1");
		}
	}
}
