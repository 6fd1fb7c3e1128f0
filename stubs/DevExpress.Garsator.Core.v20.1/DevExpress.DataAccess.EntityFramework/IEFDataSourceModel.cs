// Stand-in for the control suite's EF data source model contract (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public interface IEFDataSourceModel {
        object ModelHelper { get; set; }
        EFStoredProcedureInfo[] StoredProceduresInfo { get; set; }
    }
}
