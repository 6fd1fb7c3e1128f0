// Stand-in for the control suite's custom query validator contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface ICustomQueryValidator {
    }
}
