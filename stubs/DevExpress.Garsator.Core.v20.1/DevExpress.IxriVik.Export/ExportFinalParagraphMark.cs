// Stand-in for the rich-text engine's final paragraph mark export mode (absent framework).
namespace DevExpress.IxriVik.Export {
    public enum ExportFinalParagraphMark {
        Never
    }
}
