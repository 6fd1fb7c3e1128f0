// Stand-in for the control suite's table of parameter type names (absent framework).
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.DataAccess {
    public static class ListsWithNamesValues {
        public static Dictionary<Type, string> ParameterTypes { get; }
    }
}
