// Stand-in for the control suite's high-DPI unit calculator (absent framework).
namespace DevExpress.Garsator.Drawing {
    public static class HighDpiUnitCalculator {
        public static double GetScaleFactor(float dpi) { return default; }
    }
}
