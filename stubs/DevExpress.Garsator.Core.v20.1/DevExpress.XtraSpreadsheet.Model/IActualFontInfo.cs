// Stand-in for the control suite's actual font info contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public interface IActualFontInfo {
        DevExpress.Office.Drawing.FontInfo GetFontInfo();
    }
}
