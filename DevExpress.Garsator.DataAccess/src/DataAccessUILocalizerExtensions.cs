/*
 * Strips the ampersand markers from localized data-access UI strings by reading the
 * DataAccessUIStringId through DataAccessUILocalizer.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.DataAccess.UI.Localization;

namespace DevExpress.Garsator.DataAccess {
	static class DataAccessUILocalizerExtensions {
		public static string GetString(this DataAccessUIStringId stringId) {
			// Each "&" and the character after it become that character, so "&Open" gives "Open"
			// and "A && B" gives "A & B".
			return Regex.Replace(DataAccessUILocalizer.GetString(stringId), "&(.?)", "$1");
		}
	}
}
