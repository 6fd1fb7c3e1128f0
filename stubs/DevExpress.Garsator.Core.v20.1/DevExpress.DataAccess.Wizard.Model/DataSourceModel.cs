// Stand-in for the control suite's data source model (absent framework).
using DevExpress.DataAccess.EntityFramework;

namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceModel : IDataSourceModel, IEFDataSourceModel {
        public EFStoredProcedureInfo[] StoredProceduresInfo { get; set; }
        public EFConnection DataConnection { get; set; }
        public object ModelHelper { get; set; }
        public DevExpress.DataAccess.Sql.SqlQuery Query { get; set; }
        public object DataSchema { get; set; }
    }
}
