// Stand-in for the control suite's bar popup contract (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface IPopupControl {
    }
}
