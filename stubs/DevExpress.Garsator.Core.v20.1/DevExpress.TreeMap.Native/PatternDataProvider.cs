// Stand-in for the control suite's tree-map pattern data provider (absent framework); members as part 016 uses them.
namespace DevExpress.TreeMap.Native {
    public class PatternDataProvider {
    }
}
