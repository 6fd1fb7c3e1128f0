// Stand-in for the gantt MVVM layer's resource link (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Gantt {
    public class GanttResourceLink {
    }
}
