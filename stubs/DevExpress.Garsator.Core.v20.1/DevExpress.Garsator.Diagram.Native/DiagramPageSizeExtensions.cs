// Stand-in for the diagram's page size extensions (absent framework).
namespace DevExpress.Garsator.Diagram.Native {
    public static class DiagramPageSizeExtensions {
        public static System.Printing.PageMediaSizeName ToPageMediaSizeName(System.Drawing.Printing.PaperKind paperKind) { return default; }
    }
}
