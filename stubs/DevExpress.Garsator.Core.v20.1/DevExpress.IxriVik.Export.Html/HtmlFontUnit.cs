// Stand-in for the rich-text engine's HTML font unit (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum HtmlFontUnit {
        Point
    }
}
