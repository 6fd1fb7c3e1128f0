// Stand-in for the control suite's configure EF stored procedures page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureEFStoredProceduresPageView {
    }
}
