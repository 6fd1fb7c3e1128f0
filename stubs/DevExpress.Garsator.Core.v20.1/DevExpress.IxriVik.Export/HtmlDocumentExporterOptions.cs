// Stand-in for the rich-text engine's HtmlDocumentExporterOptions (absent framework).
using DevExpress.IxriVik.Export.Html;
namespace DevExpress.IxriVik.Export {
    public class HtmlDocumentExporterOptions : DocumentExporterOptions {
        public CssPropertiesExportType CssPropertiesExportType { get; set; }
        public bool DefaultCharacterPropertiesExportToCss { get; set; }
        public bool EmbedImages { get; set; }
        public System.Text.Encoding Encoding { get; set; }
        public string EndNoteNamePrefix { get; set; }
        public string EndNoteNumberStringFormat { get; set; }
        public ExportImageSize ExportImageSize { get; set; }
        public bool ExportListItemStyle { get; set; }
        public ExportRootTag ExportRootTag { get; set; }
        public HtmlFontUnit FontUnit { get; set; }
        public string FootNoteNamePrefix { get; set; }
        public string FootNoteNumberStringFormat { get; set; }
        public HtmlNumberingListExportFormat HtmlNumberingListExportFormat { get; set; }
        public bool IgnoreHangingIndentOnNumberingList { get; set; }
        public bool IgnoreParagraphOutlineLevel { get; set; }
        public bool KeepExternalImageSize { get; set; }
        public bool KeepLineSpacing { get; set; }
        public int OverrideImageResolution { get; set; }
        public string TabMarker { get; set; }
        public bool UnderlineTocHyperlinks { get; set; }
        public UriExportType UriExportType { get; set; }
        public bool UseFontSubstitution { get; set; }
        public bool UseHtml5 { get; set; }
    }
}
