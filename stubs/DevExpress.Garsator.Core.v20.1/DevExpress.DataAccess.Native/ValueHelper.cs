// Stand-in for the control suite's value helper (absent framework).
using System;
namespace DevExpress.DataAccess.Native {
    public static class ValueHelper {
        public static object GetDefaultValue(Type type) { return default; }
    }
}
