// Stand-in for the rich-text engine's page break insert mode (absent framework).
namespace DevExpress.IxriVik {
    public enum PageBreakInsertMode {
    }
}
