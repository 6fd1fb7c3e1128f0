// Stand-in for the rich-text engine's document format (absent framework).
namespace DevExpress.IxriVik {
    public enum DocumentFormat {
        Undefined,
        PlainText,
        OpenXml
    }
}
