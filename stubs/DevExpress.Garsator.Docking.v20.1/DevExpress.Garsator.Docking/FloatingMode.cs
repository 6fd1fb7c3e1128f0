// Stand-in for the docking library's floating mode (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.Base;
namespace DevExpress.Garsator.Docking {
    public enum FloatingMode {
        Window,
        Adorner
    }
}
