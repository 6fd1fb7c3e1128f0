// Stand-in for the rich-text engine's print preview form kind (absent framework).
namespace DevExpress.IxriVik {
    public enum PrintPreviewFormKind {
        Ribbon
    }
}
