// Stand-in for the control suite's property grid presenter contract (absent framework).
namespace DevExpress.DataAccess.Native.ParametersGrid {
    public interface IPropertyGridPresenter {
    }
}
