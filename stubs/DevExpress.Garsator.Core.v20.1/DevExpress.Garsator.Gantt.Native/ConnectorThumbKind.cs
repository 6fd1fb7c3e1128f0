// Stand-in for the gantt view's connector thumb kinds (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Gantt.Native {
    [Flags]
    public enum ConnectorThumbKind {
        None = 0
    }
}
