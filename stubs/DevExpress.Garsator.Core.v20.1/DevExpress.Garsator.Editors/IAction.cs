// Stand-in for the control suite's queued editor action (absent framework).
namespace DevExpress.Garsator.Editors {
    public interface IAction {
        void Execute();
    }
}
