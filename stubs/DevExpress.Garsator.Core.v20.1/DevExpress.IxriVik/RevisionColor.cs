// Stand-in for the rich-text engine's revision color (absent framework).
namespace DevExpress.IxriVik {
    public enum RevisionColor {
        ByAuthor,
        Green
    }
}
