// Stand-in for the control suite's runtime solution types provider (absent framework).
namespace DevExpress.DataAccess {
    public class RuntimeSolutionTypesProvider {
        public RuntimeSolutionTypesProvider() { }
        public RuntimeSolutionTypesProvider(object arg0) { }
    }
}
