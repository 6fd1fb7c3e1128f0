// Stand-in for the docking library's cancellable item event arguments (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking.Base {
    public class ItemCancelEventArgs : System.ComponentModel.CancelEventArgs {
        public BaseLayoutItem Item { get; }
    }
}
