// Stand-in for the rich-text engine's RTF numbering list export format (absent framework).
namespace DevExpress.IxriVik.Export.Rtf {
    public enum RtfNumberingListExportFormat {
        RtfFormat
    }
}
