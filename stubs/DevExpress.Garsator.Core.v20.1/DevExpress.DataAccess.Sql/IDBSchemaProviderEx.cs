// Stand-in for the control suite's DB schema provider ex contract (absent framework).
namespace DevExpress.DataAccess.Sql {
    public interface IDBSchemaProviderEx {
    }
}
