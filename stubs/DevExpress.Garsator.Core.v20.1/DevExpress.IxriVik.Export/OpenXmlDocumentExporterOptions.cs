// Stand-in for the rich-text engine's OpenXmlDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class OpenXmlDocumentExporterOptions : DocumentExporterOptions {
        public bool AllowAlternateStyleNames { get; set; }
        public bool AlternateImageFolder { get; set; }
        public bool ExportCompatibilitySettings { get; set; }
        public bool LimitBookmarkNameTo40Chars { get; set; }
        public bool LimitFontNameTo31Chars { get; set; }
        public bool LimitStyleNameTo253Chars { get; set; }
    }
}
