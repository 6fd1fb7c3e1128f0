// Stand-in for the MVVM helpers' open folder dialog service contract (absent framework).
using System.Collections.Generic;
namespace DevExpress.Mvvm {
    public interface IOpenFolderDialogService : IOpenDialogServiceBase {
        IFolderInfo Folder { get; }
        IEnumerable<IFolderInfo> Folders { get; }
    }
}
