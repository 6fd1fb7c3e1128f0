// Stand-in for the gantt view's timescale ruler control (absent framework).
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
    /// <summary>
    /// Nothing reads these properties here, so setting them draws nothing, unlike the library
    /// ruler, which renders from them.
    /// </summary>
    public class TimescaleRulerControl : Control {
        public static readonly DependencyProperty TimescaleProperty = DependencyProperty.Register("Timescale", typeof(TimescaleRuler), typeof(TimescaleRulerControl), new PropertyMetadata(null));
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime), typeof(TimescaleRulerControl), new PropertyMetadata(default(DateTime)));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TimescaleRulerControl), new PropertyMetadata(TextAlignment.Left));
        public static readonly DependencyProperty TextMarginProperty = DependencyProperty.Register("TextMargin", typeof(Thickness), typeof(TimescaleRulerControl), new PropertyMetadata(default(Thickness)));
        public static readonly DependencyProperty ShowTicksProperty = DependencyProperty.Register("ShowTicks", typeof(bool), typeof(TimescaleRulerControl), new PropertyMetadata(true));
    }
}
