// Stand-in for the grid's data view hit information contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public interface IDataViewHitInfo {
    }
}
