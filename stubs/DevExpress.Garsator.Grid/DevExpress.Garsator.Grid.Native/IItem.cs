// Stand-in for the grid's arranged row item contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Grid.Native {
    public interface IItem {
    }
}
