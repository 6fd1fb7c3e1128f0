// Stand-in for the control suite's context menu item description (absent framework).
using System.Drawing;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class MenuItemInfoBase {
        public ItemType ItemType { get; }
        public string Text { get; }
        public bool HasSubMenu { get; }
        public Image GetImage(ImageType imageType) {
            return default;
        }
    }
}
