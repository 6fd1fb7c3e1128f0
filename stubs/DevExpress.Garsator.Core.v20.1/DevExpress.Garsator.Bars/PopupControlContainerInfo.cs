// Stand-in for the control suite's bar item popup holder (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class PopupControlContainerInfo {
        public object Popup { get; set; }
    }
}
