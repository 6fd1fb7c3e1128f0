// Stand-in for the rich-text engine's export root tag (absent framework).
namespace DevExpress.IxriVik.Export.Html {
    public enum ExportRootTag {
        Html
    }
}
