// Stand-in for the control suite's cell display pattern fill (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DisplayPatternFill {
        public bool ShouldUseForeColor { get; set; }
        public System.Drawing.Color BackColor { get; set; }
    }
}
