// Stand-in for the grid's horizontal scroll bar hit test acceptor (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public class HorizontalScrollBarTableViewHitTestAcceptor {
    }
}
