// Stand-in for the docking library's dock layout manager (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public class DockLayoutManager : Control {
        public bool CloseFloatWindowsOnManagerUnloading { get; set; }
        public FloatingMode FloatingMode { get; set; }
        /// <summary>
        /// FloatGroups is always null in this stub, unlike the docking library, which returns a
        /// collection of the manager's floating groups.
        /// </summary>
        public IEnumerable<FloatGroup> FloatGroups { get; }
        public LayoutGroup LayoutRoot { get; set; }
        public event EventHandler<ItemCancelEventArgs> DockItemClosing;
    }
}
