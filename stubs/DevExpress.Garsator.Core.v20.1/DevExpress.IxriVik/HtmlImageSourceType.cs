// Stand-in for the rich-text engine's HTML image source type (absent framework).
namespace DevExpress.IxriVik {
    public enum HtmlImageSourceType {
        Base64
    }
}
