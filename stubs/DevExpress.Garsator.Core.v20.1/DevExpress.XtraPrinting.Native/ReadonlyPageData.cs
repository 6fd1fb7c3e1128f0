// Stand-in for the printing system's fixed page settings (absent framework).
using System.Drawing;
using System.Drawing.Printing;
namespace DevExpress.XtraPrinting.Native {
    public class ReadonlyPageData {
        public ReadonlyPageData(Margins margins, Margins minMargins, PaperKind paperKind, Size pageSize, bool landscape) { }
    }
}
