// Stand-in for the MVVM helpers' native window handle wrapper (absent framework).
using System;
using System.Windows.Forms;
namespace DevExpress.Mvvm.UI.Native {
    public class Win32WindowWrapper : IWin32Window {
        public Win32WindowWrapper(IntPtr handle) {
        }
        public IntPtr Handle { get; }
    }
}
