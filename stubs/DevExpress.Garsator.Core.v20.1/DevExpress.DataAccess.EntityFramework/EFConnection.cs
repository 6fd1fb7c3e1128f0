// Stand-in for the control suite's EF connection (absent framework).
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.EntityFramework {
    public class EFConnection {
        public object ConnectionParameters { get; set; }
        public IConnectionStringsProvider ConnectionStringsProvider { get; set; }
        public ISolutionTypesProvider SolutionTypesProvider { get; set; }
    }
}
