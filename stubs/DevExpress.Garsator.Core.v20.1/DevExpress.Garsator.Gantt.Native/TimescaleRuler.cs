// Stand-in for the gantt view's timescale ruler (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    public class TimescaleRuler {
        public string GetDisplayText(DevExpress.Mvvm.DateTimeRange interval) { return default; }
    }
}
