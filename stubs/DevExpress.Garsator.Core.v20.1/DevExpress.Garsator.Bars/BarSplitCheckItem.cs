// Stand-in for the control suite's split check bar item (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class BarSplitCheckItem : BarCheckItem {
        public PopupControlContainerInfo PopupControl { get; set; }
    }
}
