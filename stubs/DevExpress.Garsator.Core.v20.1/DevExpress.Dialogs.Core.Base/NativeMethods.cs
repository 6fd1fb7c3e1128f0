// Stand-in for the control suite's native shell calls (absent framework).
using System;
namespace DevExpress.Dialogs.Core.Base {
    public static class NativeMethods {
        public static class Shell {
            public static bool ILIsEqual(IntPtr pidl1, IntPtr pidl2) {
                return default;
            }
        }
    }
}
