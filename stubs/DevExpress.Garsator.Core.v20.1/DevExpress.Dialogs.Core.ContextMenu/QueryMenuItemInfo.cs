// Stand-in for the control suite's custom context menu item description (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public class QueryMenuItemInfo {
        public QueryMenuItemInfo(string text, int index, bool isEnabled, bool isVisible, string commandName) {
        }
    }
}
