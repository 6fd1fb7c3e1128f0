// Stand-in for the rich-text engine's RTF run back color export mode (absent framework).
namespace DevExpress.IxriVik.Export {
    public enum RtfRunBackColorExportMode {
    }
}
