// Stand-in for the control suite's context menu item draw state (absent framework).
using System;
namespace DevExpress.Dialogs.Core.ContextMenu {
    [Flags]
    public enum DrawItemState {
        Disabled = 1,
        Hot = 2,
        Checked = 4
    }
}
