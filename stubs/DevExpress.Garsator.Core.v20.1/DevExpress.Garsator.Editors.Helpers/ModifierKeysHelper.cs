// Stand-in for the control suite's modifier keys helper (absent framework).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Editors.Helpers {
    public static class ModifierKeysHelper {
        public static System.Windows.Input.ModifierKeys GetKeyboardModifiers() { return default; }
    }
}
