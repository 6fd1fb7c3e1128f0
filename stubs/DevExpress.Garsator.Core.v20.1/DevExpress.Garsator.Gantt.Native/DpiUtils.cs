// Stand-in for the control suite's DPI rounding helpers (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Gantt.Native {
    /// <summary>
    /// Returns 0 or empty values here, not the rounded input.
    /// </summary>
    public static class DpiUtils {
        public static double RoundToDpi(this double value) { return default; }
        public static Point RoundToDpi(this Point value) { return default; }
        public static Rect RoundToDpi(this Rect value) { return default; }
        public static Rect RoundLocationToDpi(this Rect value) { return default; }
        public static Rect RoundLocationAndWidthToDpi(this Rect value) { return default; }
        public static double RoundToDpi(double value, MidpointRounding rounding) { return default; }
    }
}
