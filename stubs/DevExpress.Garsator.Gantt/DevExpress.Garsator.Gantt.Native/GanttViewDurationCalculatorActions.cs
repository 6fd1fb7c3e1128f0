// Stand-in for the gantt view's duration calculator actions (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Gantt;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Gantt;
namespace DevExpress.Garsator.Gantt.Native {
    public static class GanttViewDurationCalculatorActions {
        public static Range<double> DateTimeRangeToScreenOffsets(GanttView view, DateTimeRange range, object timescale) { return default; }
        public static TimeSpan Duration(GanttView view, DateTime startDate, DateTime finishDate, DurationKind kind) { return default; }
        public static DateTime AddDuration(GanttView view, DateTime date, TimeSpan duration, TimeDirection direction, bool skipNonworkingTime, DurationKind kind) { return default; }
    }
}
