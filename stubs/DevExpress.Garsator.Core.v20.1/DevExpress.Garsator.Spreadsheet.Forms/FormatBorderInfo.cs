// Stand-in for the control suite's border preview pen info (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FormatBorderInfo {
        public FormatBorderInfo(System.Windows.Media.Pen pen, DevExpress.Export.Xl.XlBorderLineStyle lineStyle) {
        }
    }
}
