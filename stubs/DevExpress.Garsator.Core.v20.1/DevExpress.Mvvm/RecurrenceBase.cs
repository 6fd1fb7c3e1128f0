// Stand-in for the MVVM helpers' recurrence base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm {
    public abstract class RecurrenceBase : Freezable {
        public IEnumerable<int> DaysInPeriodHeuristic(int dayCount) { return default; }
    }
}
