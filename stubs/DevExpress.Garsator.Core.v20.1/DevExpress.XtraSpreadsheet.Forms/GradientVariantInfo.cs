// Stand-in for the control suite's gradient variant info (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    /// <summary>
    /// Both constructors ignore their arguments here, leaving every property at its default, unlike
    /// the library class.
    /// </summary>
    public class GradientVariantInfo {
        public GradientVariantInfo(DevExpress.XtraSpreadsheet.Model.IConvergenceInfo convergence, DevExpress.XtraSpreadsheet.Model.ModelGradientFillType gradientType, double degree, bool isSingleColorBothEnds) {
        }
        public GradientVariantInfo(DevExpress.XtraSpreadsheet.Model.MergedGradientFill gradientFill) {
        }
        public DevExpress.XtraSpreadsheet.Model.IConvergenceInfo Convergence { get; set; }
        public DevExpress.XtraSpreadsheet.Model.ModelGradientFillType GradientType { get; set; }
        public double Degree { get; set; }
        public bool IsSingleColorBothEnds { get; set; }
    }
}
