// Stand-in for the control suite's shell folder tree model (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Dialogs.Core.Items;
using DevExpress.Dialogs.Core.Navigation;
using DevExpress.Dialogs.Core.Notifications;
using DevExpress.Dialogs.Core.View;
namespace DevExpress.Dialogs.Core {
    public class TreeViewModel : IDisposable {
        public IntPtr MessagesProvider { get; set; }
        public IPlatformNotifier PlatformNotifier { get; set; }
        public NavigationController NavigationController { get; }
        public ViewController ViewController { get; }
        public IEnumerable<IShellObjectFolder> RootFolders { get; }
        public void AddFolder(Environment.SpecialFolder folder, FolderNotExistBehavior behavior) {
        }
        public void Dispose() {
        }
    }
}
