// Stand-in for the rich-text engine's line break substitute (absent framework).
namespace DevExpress.IxriVik {
    public enum LineBreakSubstitute {
    }
}
