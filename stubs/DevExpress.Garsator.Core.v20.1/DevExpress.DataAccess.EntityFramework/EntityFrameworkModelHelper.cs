// Stand-in for the control suite's entity framework model helper (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class EntityFrameworkModelHelper {
        public EntityFrameworkModelHelper() { }
        public EntityFrameworkModelHelper(object arg0) { }
    }
}
