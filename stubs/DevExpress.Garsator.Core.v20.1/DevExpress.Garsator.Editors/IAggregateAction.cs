// Stand-in for the control suite's queued action that can merge with a later one (absent framework).
namespace DevExpress.Garsator.Editors {
    public interface IAggregateAction : IAction {
        bool CanAggregate(IAction action);
    }
}
