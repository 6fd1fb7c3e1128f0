// Stand-in for the MVVM helpers' open dialog service contract (absent framework).
using System;
using System.ComponentModel;
namespace DevExpress.Mvvm {
    public interface IOpenDialogServiceBase {
        bool ShowDialog(Action<CancelEventArgs> fileOK, string directoryName);
    }
}
