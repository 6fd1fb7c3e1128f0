// Stand-in for the control suite's EF data source (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class EFDataSource {
        public EFConnection Connection { get; set; }
        public object ConnectionParameters { get; set; }
        public System.Collections.Generic.List<EFStoredProcedureInfo> StoredProcedures { get; set; }
    }
}
