// Stand-in for the MVVM helpers' time-span range (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm {
    public struct TimeSpanRange {
        public TimeSpanRange(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; }
        public TimeSpan End { get; }
        public TimeSpan Duration() { return default; }
        public TimeSpan Min { get; }
        public TimeSpan Max { get; }
        public static readonly TimeSpanRange Zero;
        public static readonly TimeSpanRange Day;
        public bool IsValid { get { return default; } }
        public bool IsZero { get { return default; } }
        public TimeSpanRange Intersect(TimeSpanRange range) { return default; }
        public TimeSpanRange Intersect(TimeSpanRange range, bool value) { return default; }
        public static bool operator ==(TimeSpanRange range1, TimeSpanRange range2) { return default; }
        public static bool operator !=(TimeSpanRange range1, TimeSpanRange range2) { return default; }
    }
}
