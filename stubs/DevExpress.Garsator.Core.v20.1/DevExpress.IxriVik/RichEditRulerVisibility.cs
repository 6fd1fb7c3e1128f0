// Stand-in for the rich-text engine's RichEditRulerVisibility setting (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditRulerVisibility {
        Auto
    }
}
