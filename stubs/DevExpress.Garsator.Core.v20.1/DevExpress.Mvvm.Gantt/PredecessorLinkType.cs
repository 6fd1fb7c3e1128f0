// Stand-in for the gantt MVVM layer's predecessor link type (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Gantt {
    public enum PredecessorLinkType {
        FinishToStart,
        FinishToFinish,
        StartToFinish,
        StartToStart
    }
}
