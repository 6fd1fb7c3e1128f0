// Stand-in for the docking library's base layout item (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public class BaseLayoutItem : System.Windows.Controls.HeaderedContentControl {
        public static readonly DependencyProperty IsClosedProperty;
        public bool Closed { get; set; }
    }
}
