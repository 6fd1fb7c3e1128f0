// Stand-in for the control suite's context menu commands provider contract (absent framework).
using System.Collections.Generic;
namespace DevExpress.Dialogs.Core.ContextMenu {
    public interface ICommandsProvider {
        bool ProcessCommand(ContextMenuCommandEventArgs args);
        IEnumerable<QueryMenuItemInfo> QueryCustomItems(object context);
        IEnumerable<RemovedMenuItemInfo> QueryRemovedIndexes(IEnumerable<RemovedMenuItemInfo> menuItems, object context);
    }
}
