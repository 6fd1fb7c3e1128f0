// Stand-in for the control suite's popup menu (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class PopupMenu {
        public IList<object> Items { get; }
    }
}
