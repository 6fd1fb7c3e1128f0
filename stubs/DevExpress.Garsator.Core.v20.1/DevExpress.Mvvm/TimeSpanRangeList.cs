// Stand-in for the MVVM helpers' list of time-span ranges (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm {
    public class TimeSpanRangeList : List<TimeSpanRange> {
        public class TimeSpanRangeListTypeConverter : TypeConverter {
        }
    }
}
