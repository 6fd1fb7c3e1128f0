// Stand-in for the gantt view's value conversion helpers (absent framework).
using System;
namespace DevExpress.Garsator.Gantt.Native {
    public static class GanttConvert {
        public static DateTime? ToDateTime(this object value) { return default; }
        public static TimeSpan? ToTimeSpan(this object value) { return default; }
    }
}
