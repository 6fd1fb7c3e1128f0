// Stand-in for the control suite's window message notifier contract (absent framework).
using System;
namespace DevExpress.Dialogs.Core.Notifications {
    public interface IPlatformNotifier : IDisposable {
        IntPtr Handle { get; }
        Func<int, IntPtr, IntPtr, IntPtr, IntPtr?> WndProcHandler { get; set; }
    }
}
