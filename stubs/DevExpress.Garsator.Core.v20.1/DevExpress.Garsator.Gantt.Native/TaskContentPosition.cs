// Stand-in for the gantt view's task content positions (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    public enum TaskContentPosition {
        Left, Top, Right, Bottom
    }
}
