// Stand-in for the control suite's logical children contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Bars {
    public interface ILogicalChildrenContainer {
        void AddLogicalChild(object child);
        void RemoveLogicalChild(object child);
    }
}
