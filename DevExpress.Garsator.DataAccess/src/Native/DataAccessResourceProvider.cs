/*
 * Keeps a lazily created, per-thread singleton: each thread gets its own instance on its first
 * read of Instance, built through the private constructor.
 */
namespace DevExpress.Garsator.DataAccess.Native {
    public class DataAccessResourceProvider {
        [System.ThreadStatic]
        static DataAccessResourceProvider instance;
        static DataAccessResourceProvider Instance {
            get {
                return instance ?? (instance = new DataAccessResourceProvider());
            }
        }
        DataAccessResourceProvider() {
        }
    }
}
