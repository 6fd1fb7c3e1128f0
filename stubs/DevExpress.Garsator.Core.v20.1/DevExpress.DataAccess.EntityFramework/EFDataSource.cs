// Stand-in for the control suite's EF data source (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class EFDataSource {
        public object Connection { get; set; }
        public object ConnectionParameters { get; set; }
        public object StoredProcedures { get; set; }
    }
}
