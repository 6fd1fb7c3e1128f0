// Stand-in for the control suite's tree-map item contract (absent framework); members as part 016 uses them.
namespace DevExpress.TreeMap.Native {
    public interface IHierarchicalItem {
    }
}
