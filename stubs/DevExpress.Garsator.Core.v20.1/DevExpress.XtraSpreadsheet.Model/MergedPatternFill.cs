// Stand-in for the control suite's merged pattern fill (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class MergedPatternFill {
        public DevExpress.Export.Xl.XlPatternType? PatternType { get; set; }
        public System.Drawing.Color? ForeColor { get; set; }
        public System.Drawing.Color? BackColor { get; set; }
    }
}
