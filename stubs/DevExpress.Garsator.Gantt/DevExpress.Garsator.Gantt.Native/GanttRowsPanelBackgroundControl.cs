// Stand-in for the gantt view's rows panel background control (absent framework).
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
    public class GanttRowsPanelBackgroundControl : Control {
    }
}
