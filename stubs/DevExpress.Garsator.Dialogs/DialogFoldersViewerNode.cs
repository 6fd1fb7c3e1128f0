// Stand-in for the folder tree node of the part's DialogFoldersViewer (absent from the part's sources); it derives from the grid's tree list node, which the core stub assembly cannot reach, so it builds with the part.
using System.Collections.Generic;
using DevExpress.Dialogs.Core.Collections;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Dialogs.Native {
    public class DialogFoldersViewerNode : TreeListNode {
        public IShellObjectFolder Folder { get; }
        public bool SubFoldersInitialized { get; }
        public CollectionItemsInfo CurrentItemsInfo { get; }
        public void InitializeNodes(IEnumerable<IFilterInfo> filters) {
        }
        public void UpdateExpandButtonVisibility() {
        }
        public void Dispose() {
        }
    }
}
