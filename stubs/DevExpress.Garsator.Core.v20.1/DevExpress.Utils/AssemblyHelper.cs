// Stand-in for the utility library's assembly helper (absent framework).
using System;
using System.Reflection;
using System.Windows;
namespace DevExpress.Utils {
    public static class AssemblyHelper {
        public static Uri GetResourceUri(Assembly assembly, string path) { return default; }
    }
}
