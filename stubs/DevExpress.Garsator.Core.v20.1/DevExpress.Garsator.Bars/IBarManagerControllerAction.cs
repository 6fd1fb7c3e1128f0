// Stand-in for the control suite's bar-manager controller action (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface IBarManagerControllerAction : IControllerAction {
    }
}
