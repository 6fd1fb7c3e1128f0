/*
 * Declares a lookup from a pattern constant to a PatternDataProvider.
 */
namespace DevExpress.TreeMap.Native {
    public interface IPatternHolder {
        PatternDataProvider GetDataProvider(PatternConstants patternConstant);
    }
    public enum PatternConstants { Label, Value, TotalValue }
}
