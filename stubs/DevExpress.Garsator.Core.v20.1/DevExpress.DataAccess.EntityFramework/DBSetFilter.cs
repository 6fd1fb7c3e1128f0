// Stand-in for the control suite's DB set filter (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class DBSetFilter {
        public string FilterString { get; set; }
    }
}
