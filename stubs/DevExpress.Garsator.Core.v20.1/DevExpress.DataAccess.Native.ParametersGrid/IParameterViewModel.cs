// Stand-in for the control suite's parameter view model contract (absent framework).
namespace DevExpress.DataAccess.Native.ParametersGrid {
    public interface IParameterViewModel {
        object Name { get; }
    }
}
