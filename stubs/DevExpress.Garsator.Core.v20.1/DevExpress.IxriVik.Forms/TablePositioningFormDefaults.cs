// Stand-in for the rich-text engine's table positioning form defaults (absent framework).
namespace DevExpress.IxriVik.Forms {
    public static class TablePositioningFormDefaults {
        public static int OffsetYRelative { get; }
    }
}
