// Stand-in for the control suite's DB schema provider contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IDBSchemaProvider {
    }
}
