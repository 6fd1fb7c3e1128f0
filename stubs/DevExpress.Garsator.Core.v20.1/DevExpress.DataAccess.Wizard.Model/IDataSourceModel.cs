// Stand-in for the control suite's data source model contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public interface IDataSourceModel {
        bool StoredProceduresInfo { get; set; }
        object DataConnection { get; set; }
        DevExpress.DataAccess.Sql.SqlQuery Query { get; set; }
        object DataSchema { get; set; }
    }
}
