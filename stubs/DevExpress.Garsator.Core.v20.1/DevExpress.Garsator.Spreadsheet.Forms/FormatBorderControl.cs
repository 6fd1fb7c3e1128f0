// Stand-in for the control suite's border format control (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class FormatBorderControl : System.Windows.Controls.Control {
        public static double GetThickness(DevExpress.Export.Xl.XlBorderLineStyle lineStyle) { return default; }
        public static double[] ToDoubleArray(float[] pattern) { return default; }
    }
}
