// Stand-in for the control suite's handled event result (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator {
    public enum HandledEventResult {
        False,
        True,
        Handled,
        Proceed
    }
}
