// Stand-in for the control suite's custom query validator (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class CustomQueryValidator : DevExpress.DataAccess.Wizard.Services.ICustomQueryValidator {
    }
}
