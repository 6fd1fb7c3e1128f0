// Stand-in for the tree list's child nodes selector contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
    public interface IChildNodesSelector {
    }
}
