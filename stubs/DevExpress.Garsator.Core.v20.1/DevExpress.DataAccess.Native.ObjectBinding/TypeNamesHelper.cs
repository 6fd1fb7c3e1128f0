// Stand-in for the control suite's type name formatting helper (absent framework).
using System;
namespace DevExpress.DataAccess.Native.ObjectBinding {
    public static class TypeNamesHelper {
        public static string ShortName(Type type) { return default; }
    }
}
