// Stand-in for the scheduler's display format helper (absent framework).
using System.Collections.Generic;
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
		public static readonly string AppointmentIntervalStringFormat;
		public static readonly string AppointmentIntervalStringFormat2;
		public static readonly string AppointmentIntervalStringFormat3;
		public static readonly string AppointmentFullIntervalStringFormat;
		public static readonly string AppointmentLeftArrowTextStringFormat;
		public static readonly string AppointmentRightArrowTextStringFormat;
		public static readonly IEnumerable<string> DayViewDateHeaderStringFormats;
		public static readonly IEnumerable<string> DayViewDateHeaderStringFormats_Classic;
		public static readonly IEnumerable<string> MonthViewDateHeaderStringFormats;
		public static readonly IEnumerable<string> MonthViewDateHeaderStringFormats_Classic;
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
		public static string SafeStringFormat(string format, params object[] args) { return default; }
	}
}
