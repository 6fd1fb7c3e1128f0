// Stand-in for the tree list's tree derivation modes (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public enum TreeDerivationMode {
        HierarchicalData
    }
}
