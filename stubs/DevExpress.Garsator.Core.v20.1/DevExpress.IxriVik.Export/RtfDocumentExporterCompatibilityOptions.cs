// Stand-in for the rich-text engine's RtfDocumentExporterCompatibilityOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Export {
    public class RtfDocumentExporterCompatibilityOptions : BaseOptions {
        public RtfRunBackColorExportMode BackColorExportMode { get; set; }
        public bool DuplicateObjectAsMetafile { get; set; }
    }
}
