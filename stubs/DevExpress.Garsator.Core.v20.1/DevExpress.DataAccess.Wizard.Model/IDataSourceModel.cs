// Stand-in for the control suite's data source model contract (absent framework).
using DevExpress.DataAccess.EntityFramework;

namespace DevExpress.DataAccess.Wizard.Model {
    public interface IDataSourceModel {
        EFStoredProcedureInfo[] StoredProceduresInfo { get; set; }
        EFConnection DataConnection { get; set; }
        DevExpress.DataAccess.Sql.SqlQuery Query { get; set; }
        object DataSchema { get; set; }
    }
}
