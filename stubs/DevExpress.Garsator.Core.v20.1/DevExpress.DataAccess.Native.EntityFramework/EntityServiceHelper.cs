// Stand-in for the control suite's entity type lookup helper (absent framework).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.DataAccess.Native.EntityFramework {
    public static class EntityServiceHelper {
        public static IEnumerable<Type> GetTypes(Assembly assembly, Func<Type, bool> filter) { return default; }
    }
}
