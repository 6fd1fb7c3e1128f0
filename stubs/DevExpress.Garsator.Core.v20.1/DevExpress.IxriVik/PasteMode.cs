// Stand-in for the rich-text engine's paste mode (absent framework).
namespace DevExpress.IxriVik {
    public enum PasteMode {
    }
}
