// Stand-in for the control suite's shell drop target description (absent framework).
using System;
using DevExpress.Dialogs.Core.Base.Structures;
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.DragDrop {
    public class ShellDragDropTargetInfo {
        public ShellDragDropTargetInfo(IntPtr windowHandle, IShellObjectFolder folder, POINT mousePosition) {
        }
    }
}
