// Stand-in for the scheduler's string format helper (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class FormatHelper {
		public static string AppointmentIntervalStringFormat { get; }
		public static string AppointmentIntervalStringFormat2 { get; }
		public static string AppointmentIntervalStringFormat3 { get; }
		public static string AppointmentFullIntervalStringFormat { get; }
		public static string AppointmentLeftArrowTextStringFormat { get; }
		public static string AppointmentRightArrowTextStringFormat { get; }
		public static string DateNavigationPanelDayModeFullFormat { get; }
		public static string DateNavigationPanelDayModeSameDayFormat { get; }
		public static string DateNavigationPanelDayModeSameMonthFormat { get; }
		public static string DateNavigationPanelDayModeSameYearFormat { get; }
		public static string DateNavigationPanelMonthModeFullFormat { get; }
		public static string DateNavigationPanelMonthModeSameMonthFormat { get; }
		public static string DateNavigationPanelMonthModeSameYearFormat { get; }
		public static IEnumerable<string> DayViewDateHeaderStringFormats { get; }
		public static IEnumerable<string> DayViewDateHeaderStringFormats_Classic { get; }
		public static IEnumerable<string> MonthViewDateHeaderStringFormats { get; }
		public static IEnumerable<string> MonthViewDateHeaderStringFormats_Classic { get; }
		public static void ValidateAppointmentIntervalStringFormat(string format) { }
		public static string CoerceAppointmentIntervalStringFormat(string format) { return default; }
		public static void ValidateAppointmentIntervalStringFormat2(string format) { }
		public static string CoerceAppointmentIntervalStringFormat2(string format) { return default; }
		public static void ValidateAppointmentIntervalStringFormat3(string format) { }
		public static string CoerceAppointmentIntervalStringFormat3(string format) { return default; }
		public static void ValidateAppointmentFullIntervalStringFormat(string format) { }
		public static string CoerceAppointmentFullIntervalStringFormat(string format) { return default; }
		public static void ValidateAppointmentLeftArrowTextStringFormat(string format) { }
		public static string CoerceAppointmentLeftArrowTextStringFormat(string format) { return default; }
		public static void ValidateAppointmentRightArrowTextStringFormat(string format) { }
		public static string CoerceAppointmentRightArrowTextStringFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelDayModeFullFormat(string format) { }
		public static string CoerceDateNavigationPanelDayModeFullFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelDayModeSameDayFormat(string format) { }
		public static string CoerceDateNavigationPanelDayModeSameDayFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelDayModeSameMonthFormat(string format) { }
		public static string CoerceDateNavigationPanelDayModeSameMonthFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelDayModeSameYearFormat(string format) { }
		public static string CoerceDateNavigationPanelDayModeSameYearFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelMonthModeFullFormat(string format) { }
		public static string CoerceDateNavigationPanelMonthModeFullFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelMonthModeSameMonthFormat(string format) { }
		public static string CoerceDateNavigationPanelMonthModeSameMonthFormat(string format) { return default; }
		public static void ValidateDateNavigationPanelMonthModeSameYearFormat(string format) { }
		public static string CoerceDateNavigationPanelMonthModeSameYearFormat(string format) { return default; }
		public static string SafeStringFormat(string format, params object[] args) { return default; }
		public static string CreateDateNavigationPanelDisplayDayText(DateTimeRange interval, string fullFormat, string sameYearFormat, string sameMonthFormat, string sameDayFormat) { return default; }
		public static string CreateDateNavigationPanelDisplayMonthText(DateTimeRange interval, string fullFormat, string sameYearFormat, string sameMonthFormat) { return default; }
	}
}
