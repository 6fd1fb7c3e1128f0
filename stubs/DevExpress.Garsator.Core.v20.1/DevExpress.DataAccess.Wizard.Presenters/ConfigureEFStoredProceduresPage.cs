// Stand-in for the control suite's configure EF stored procedures page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ConfigureEFStoredProceduresPage : DevExpress.DataAccess.Wizard.Views.IConfigureEFStoredProceduresPageView {
    }
}
