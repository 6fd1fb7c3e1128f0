// Stand-in for the control suite's context menu command names (absent framework).
namespace DevExpress.Dialogs.Core.ContextMenu {
    public static class ContextMenuCommandNames {
        public static readonly string RenameCommand;
        public static readonly string ExpandCollapseCommandName;
        public static bool IsCommandsEquals(string commandName1, string commandName2) {
            return default;
        }
    }
}
