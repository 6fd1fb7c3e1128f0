// Stand-in for the control suite's shell context menu manager (absent framework).
using DevExpress.Dialogs.Core.Items;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class ContextMenuManager {
        public static ContextMenuManager Default { get; }
        public void ShowContextMenu(IShellObject[] items, IShellObjectFolder parentFolder, string path, IContextMenuProvider provider) {
        }
    }
}
