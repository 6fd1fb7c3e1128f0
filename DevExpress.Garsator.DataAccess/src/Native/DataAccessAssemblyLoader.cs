/*
 * An empty Load method; calling it requires the runtime to load this assembly.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    public static class DataAccessAssemblyLoader {
        public static void Load() { }
    }
}
