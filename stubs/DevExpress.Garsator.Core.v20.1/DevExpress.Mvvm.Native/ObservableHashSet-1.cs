// Stand-in for the MVVM helpers' observable hash set (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Mvvm.Native {
    public class ObservableHashSet<T> : ObservableCollection<T> {
    }
}
