// Stand-in for the control suite's logical children contract (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface ILogicalChildrenContainer {
        void AddLogicalChild(object child);
        void RemoveLogicalChild(object child);
    }
}
