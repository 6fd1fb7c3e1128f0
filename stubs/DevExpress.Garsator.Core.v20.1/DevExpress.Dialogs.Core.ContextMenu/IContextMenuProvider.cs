// Stand-in for the control suite's context menu host contract (absent framework).
using System;
using System.Drawing;
using DevExpress.Dialogs.Core.Base.Structures;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public interface IContextMenuProvider {
        ICommandsProvider CommandsProvider { get; }
        bool AllowCustomDraw { get; }
        KeyboardModifiers GetActiveKeyboardModifiers();
        POINT GetMouseLocation();
        Color GetBackgroundColor();
        SIZE MeasureItem(Graphics g, MenuItemInfoBase menuItemInfo);
        void DrawItem(Graphics g, MenuItemInfoBase menuItemInfo, DrawItemInfo drawInfo);
        void ProvideError(Exception exception);
    }
}
