// Stand-in for the control suite's shell keyboard modifier flags (absent framework).
using System;
namespace DevExpress.Dialogs.Core.ContextMenu {
    [Flags]
    public enum KeyboardModifiers {
    }
}
