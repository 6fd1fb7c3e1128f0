// Stand-in for the control suite's shell path helpers (absent framework).
using System;
using System.Collections.Generic;
namespace DevExpress.Dialogs.Core.Navigation {
    public static class NavigationHelper {
        public static List<IntPtr> GetFullAbsolutePidlPaths(string path, IntPtr rootPidl) {
            return default;
        }
    }
}
