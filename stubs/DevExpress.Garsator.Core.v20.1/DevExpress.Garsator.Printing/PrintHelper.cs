// Stand-in for the control suite's print preview helper (absent framework).
namespace DevExpress.Garsator.Printing {
    public static class PrintHelper {
        public static void ShowPrintPreviewDialog(System.Windows.Window owner, object source, string title, object link, string themeName) {
        }
        public static void ShowRibbonPrintPreviewDialog(System.Windows.Window owner, object source, string title, object link, string themeName) {
        }
    }
}
