// Stand-in for the control suite's excel schema provider contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IExcelSchemaProvider {
    }
}
