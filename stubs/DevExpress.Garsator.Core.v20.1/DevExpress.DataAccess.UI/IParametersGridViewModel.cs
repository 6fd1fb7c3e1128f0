// Stand-in for the control suite's parameters grid view model contract (absent framework).
namespace DevExpress.DataAccess.UI {
    public interface IParametersGridViewModel {
    }
}
