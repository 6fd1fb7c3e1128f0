// Stand-in for the gantt view's timescale control (absent framework).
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
namespace DevExpress.Garsator.Gantt.Native {
    public class TimescaleControl : Control {
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime), typeof(TimescaleControl), new PropertyMetadata(default(DateTime)));
        public DateTime StartDate { get { return (DateTime)GetValue(StartDateProperty); } set { SetValue(StartDateProperty, value); } }
    }
}
