// Stand-in for the scheduler's display format helper (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class FormatHelper {
		public static readonly string DateNavigationPanelDayModeSameDayFormat;
		public static readonly string DateNavigationPanelDayModeSameMonthFormat;
		public static readonly string DateNavigationPanelDayModeSameYearFormat;
		public static readonly string DateNavigationPanelDayModeFullFormat;
		public static readonly string DateNavigationPanelMonthModeSameMonthFormat;
		public static readonly string DateNavigationPanelMonthModeSameYearFormat;
		public static readonly string DateNavigationPanelMonthModeFullFormat;
		public static void ValidateDateNavigationPanelDayModeSameDayFormat(string format) { }
		public static void ValidateDateNavigationPanelDayModeSameMonthFormat(string format) { }
		public static void ValidateDateNavigationPanelDayModeSameYearFormat(string format) { }
		public static void ValidateDateNavigationPanelDayModeFullFormat(string format) { }
		public static void ValidateDateNavigationPanelMonthModeSameMonthFormat(string format) { }
		public static void ValidateDateNavigationPanelMonthModeSameYearFormat(string format) { }
		public static void ValidateDateNavigationPanelMonthModeFullFormat(string format) { }
		public static string CoerceDateNavigationPanelDayModeSameDayFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelDayModeSameMonthFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelDayModeSameYearFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelDayModeFullFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelMonthModeSameMonthFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelMonthModeSameYearFormat(string format) { return default; }
		public static string CoerceDateNavigationPanelMonthModeFullFormat(string format) { return default; }
		public static string CreateDateNavigationPanelDisplayDayText(DateTimeRange interval, string fullFormat, string sameYearFormat, string sameMonthFormat, string sameDayFormat) { return default; }
		public static string CreateDateNavigationPanelDisplayMonthText(DateTimeRange interval, string fullFormat, string sameYearFormat, string sameMonthFormat) { return default; }
	}
}
