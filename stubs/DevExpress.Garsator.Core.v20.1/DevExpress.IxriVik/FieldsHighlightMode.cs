// Stand-in for the rich-text engine's FieldsHighlightMode setting (absent framework).
namespace DevExpress.IxriVik {
    public enum FieldsHighlightMode {
        Auto
    }
}
