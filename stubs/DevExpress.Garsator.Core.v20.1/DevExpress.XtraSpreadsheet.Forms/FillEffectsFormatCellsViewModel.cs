// Stand-in for the control suite's fill effects format cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FillEffectsFormatCellsViewModel : System.ComponentModel.INotifyPropertyChanged {
        public DevExpress.XtraSpreadsheet.Model.IConvergenceInfo Convergence { get; set; }
        public DevExpress.XtraSpreadsheet.Model.ModelGradientFillType GradientType { get; set; }
        public double Degree { get; set; }
        public bool IsSingleColorBothEnds { get; set; }
        public GradientVariantInfo FirstGradientVariant { get; set; }
        public GradientVariantInfo SecondGradientVariant { get; set; }
        public GradientVariantInfo ThirdGradientVariant { get; set; }
        public GradientVariantInfo FourthGradientVariant { get; set; }
        public System.Drawing.Color FirstColor { get; set; }
        public System.Drawing.Color SecondColor { get; set; }
        /// <summary>
        /// This stub never raises the event, although the class declares INotifyPropertyChanged.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
