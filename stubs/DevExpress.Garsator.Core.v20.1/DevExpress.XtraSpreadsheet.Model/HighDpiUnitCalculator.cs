// Stand-in for the control suite's high-DPI unit calculator (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Every method returns zero in this stub instead of a value scaled for the given DPI, so each
    /// scale factor and corrected size is 0.
    /// </summary>
    public static class HighDpiUnitCalculator {
        public static double GetScaleFactor(float dpi) { return default; }
        public static int GetCorrectedWidth(double width, float dpi) { return default; }
        public static int GetCorrectedHeight(double height, float dpi) { return default; }
        public static int GetCorrectedSize(int size, float dpi) { return default; }
        public static double GetCorrectedWidthD(double width, float dpi) { return default; }
        public static double GetCorrectedHeightD(double height, float dpi) { return default; }
        public static double GetCorrectedSizeD(double size, float dpi) { return default; }
    }
}
