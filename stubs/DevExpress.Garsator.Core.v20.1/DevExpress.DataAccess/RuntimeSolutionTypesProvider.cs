// Stand-in for the control suite's runtime solution types provider (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess {
    public class RuntimeSolutionTypesProvider : ISolutionTypesProvider {
        public RuntimeSolutionTypesProvider() { }
        public RuntimeSolutionTypesProvider(Func<IEnumerable<Type>> getTypes) { }
    }
}
