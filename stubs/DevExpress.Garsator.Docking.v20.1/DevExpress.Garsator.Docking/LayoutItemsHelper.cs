// Stand-in for the docking library's layout items helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public static class LayoutItemsHelper {
        public static DockLayoutManager GetDockLayoutManager(DependencyObject item) { return default; }
    }
}
