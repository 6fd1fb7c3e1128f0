// Stand-in for the control suite's pattern fill brushes (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class PatternFillProvider {
        /// <summary>
        /// Both methods return null for every pattern type.
        /// </summary>
        public static System.Windows.Media.Brush GetPatternFillBrushStyleGallery(DevExpress.Export.Xl.XlPatternType patternType, System.Windows.Media.Color foreColor, System.Windows.Media.Color backColor) { return default; }
        public static System.Windows.Media.Brush GetPatternFillBrush(DevExpress.Export.Xl.XlPatternType patternType, System.Windows.Media.Color foreColor) { return default; }
    }
}
