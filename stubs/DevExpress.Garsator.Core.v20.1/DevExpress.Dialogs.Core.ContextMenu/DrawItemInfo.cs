// Stand-in for the control suite's context menu item draw arguments (absent framework).
using System.Drawing;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class DrawItemInfo {
        public RectangleF Bounds { get; }
        public DrawItemState State { get; }
        public Font Font { get; }
    }
}
