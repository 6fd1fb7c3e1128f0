// Stand-in for the gantt view's hit information (absent framework).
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
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
    public class GanttViewHitInfo : TreeListViewHitInfo, ITableViewHitInfo, IDataViewHitInfo {
        public static GanttViewHitInfo CalcGanttHitInfo(DependencyObject d, GanttView view) { return default; }
        public static GanttViewHitInfo CalcGanttHitInfo(Point hitTestPoint, GanttView view) { return default; }
    }
}
