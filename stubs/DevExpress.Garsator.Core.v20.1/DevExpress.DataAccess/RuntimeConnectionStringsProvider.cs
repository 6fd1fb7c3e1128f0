// Stand-in for the control suite's runtime connection strings provider (absent framework).
namespace DevExpress.DataAccess {
    public class RuntimeConnectionStringsProvider : DevExpress.DataAccess.Wizard.Services.IConnectionStringsProvider {
    }
}
