// Stand-in for the control suite's shell drag-and-drop helper (absent framework).
using System;
using System.Windows;
namespace DevExpress.Dialogs.Core.DragDrop {
    public class ShellDragDropHelper : DragDropHelperBase {
        public ShellDragDropHelper(UIElement element, Func<Point, ShellDragDropTargetInfo> targetInfoGetter) {
        }
    }
}
