/*
 * Extension methods that set a FormattedText's alignment, maximum height or maximum width only
 * when the new value differs, so an unchanged value is never assigned again.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Scheduling.Visual {
	internal static class FormattedTextExtensions {
		private const double doubleEqualityPrecision = 0.00001;
		public static void SetTextAlignment(this FormattedText formattedText, TextAlignment textAlignment) {
			if(formattedText.TextAlignment != textAlignment)
				formattedText.TextAlignment = textAlignment;
		}
		/// <summary>
		/// Values within 0.00001 count as equal, so 100.000004 against 100.0 leaves the property
		/// untouched.
		/// </summary>
		private static bool EqualDoubles(double value1, double value2) {
			return (Math.Abs(value1 - value2) <= doubleEqualityPrecision);
		}
		public static void SetMaxTextHeight(this FormattedText formattedText, double maxTextHeight) {
			if(!EqualDoubles(formattedText.MaxTextHeight, maxTextHeight))
				formattedText.MaxTextHeight = maxTextHeight;
		}
		public static void SetMaxTextWidth(this FormattedText formattedText, double maxTextWidth) {
			if(!EqualDoubles(formattedText.MaxTextWidth, maxTextWidth))
				formattedText.MaxTextWidth = maxTextWidth;
		}
	}
}
