// Stand-in for the control suite's EF data source model helper (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public static class EFDataSourceModel {
        public static void InitializeModel(IEFDataSourceModel model, EFConnection connection) { }
    }
}
