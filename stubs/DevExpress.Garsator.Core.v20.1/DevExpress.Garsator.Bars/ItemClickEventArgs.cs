// Stand-in for the control suite's bar item click event arguments (absent framework).
using System.Windows;
using System;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class ItemClickEventArgs : System.Windows.RoutedEventArgs {
        public BarItem Item { get; set; }
    }
}
