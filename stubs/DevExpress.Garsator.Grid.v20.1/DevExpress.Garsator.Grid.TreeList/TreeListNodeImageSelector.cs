// Stand-in for the control suite's tree list node image selector (absent framework).
namespace DevExpress.Garsator.Grid.TreeList {
    public class TreeListNodeImageSelector {
    }
}
