// Stand-in for the control suite's header/footer exporter (absent framework).
namespace DevExpress.XtraSpreadsheet.Printing {
    public static class HeaderFooterExporter {
        public static System.Drawing.Image GetGrayscaleImage(System.Drawing.Image image) { return default; }
    }
}
