// Stand-in for the rich-text engine's HTML numbering list export format (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum HtmlNumberingListExportFormat {
        HtmlFormat
    }
}
