/*
 * Event data for a request to make a new folder. It carries the context and folder info given to
 * DialogControllerBase.MakeNewFolder, fixed at construction.
 */
using System;
using DevExpress.Dialogs.Core.Items;

namespace DevExpress.Garsator.Dialogs.Native {
    internal class MakeNewFolderRequestEventArgs : EventArgs {
        public NewFolderContext RenameContext { get; private set; }
        public NewFolderInfo FolderInfo { get; private set; }
        internal MakeNewFolderRequestEventArgs(NewFolderContext renameContext, NewFolderInfo folderInfo) {
            RenameContext = renameContext;
            FolderInfo = folderInfo;
        }
    }
}
