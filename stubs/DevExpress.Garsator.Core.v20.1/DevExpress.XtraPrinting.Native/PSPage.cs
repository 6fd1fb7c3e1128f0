// Stand-in for the printing system's document page (absent framework).
namespace DevExpress.XtraPrinting.Native {
    public class PSPage {
        public PSPage(ReadonlyPageData pageData) { }
        public void AssignWatermark(Watermark watermark) { }
    }
}
