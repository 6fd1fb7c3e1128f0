// Stand-in for the control suite's shell folder contract (absent framework).
using System;
namespace DevExpress.Dialogs.Core.Items {
    public interface IShellObjectFolder : IShellObject {
        IntPtr AbsolutePidl { get; }
        bool HasSubFolders { get; }
        bool CanRename { get; }
        string FullText { get; }
        string FullPath { get; }
    }
}
