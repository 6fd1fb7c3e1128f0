// Stand-in for the control suite's check bar item (absent framework).
using System.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class BarCheckItem : BarItem {
        public bool? IsChecked { get; set; }
        public event EventHandler<ItemClickEventArgs> CheckedChanged;
        public object Command { get; set; }
    }
}
