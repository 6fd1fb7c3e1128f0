// Stand-in for the control suite's context menu command event data (absent framework).
using System;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class ContextMenuCommandEventArgs : EventArgs {
        public string CommandName { get; }
    }
}
