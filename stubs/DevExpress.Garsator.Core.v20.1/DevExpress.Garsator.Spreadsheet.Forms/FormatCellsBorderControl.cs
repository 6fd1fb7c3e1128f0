// Stand-in for the control suite's format cells border control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FormatCellsBorderControl : System.Windows.Controls.UserControl {
        public static System.Collections.Generic.Dictionary<DevExpress.Export.Xl.XlBorderLineStyle, string> BorderLineStyleCaptionTable { get { return default; } }
    }
}
