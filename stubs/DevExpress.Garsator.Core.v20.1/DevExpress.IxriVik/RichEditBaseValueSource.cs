// Stand-in for the rich-text engine's base value source (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditBaseValueSource {
    }
}
