// Stand-in for the control suite's stored procedure view info (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public class StoredProcedureViewInfo {
    }
}
