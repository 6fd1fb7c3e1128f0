// Stand-in for the gantt view's navigation controller (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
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
    public class NavigationController {
        public NavigationController(GanttView view) { }
        public DateTimeRange DataRange { get; set; }
        public bool CanPerformNavigation { get; }
        public void Initialize() { }
        public void BeginEdit() { }
        public void EndEdit() { }
        public void ChartWidthChanged() { }
        public void ChartOffsetChanged() { }
        public void OnScroll(ScrollEventType scrollEventType) { }
        public void ScrollLeft(double step) { }
        public void ScrollRight(double step) { }
        public bool ResetRangeExtension() { return default; }
        public void Scroll(double offset) { }
        public void Zoom(double scale, Point? point) { }
        public void ZoomIn(Point? point) { }
        public void ZoomOut(Point? point) { }
        public void ZoomChanged(TimeSpan oldValue) { }
        public void FitDataToWidth(double margin) { }
        public void FitRangeToWidth(DateTime rangeStart, DateTime rangeEnd) { }
        public void SetFirstVisibleDate(DateTime date) { }
    }
}
