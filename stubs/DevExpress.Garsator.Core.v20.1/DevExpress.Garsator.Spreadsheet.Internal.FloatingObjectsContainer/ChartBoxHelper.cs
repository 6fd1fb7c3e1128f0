// Stand-in for the control suite's chart box helper (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal.FloatingObjectsContainer {
    public static class ChartBoxHelper {
        public static bool TryMeasureChartCore(DevExpress.XtraSpreadsheet.Model.Chart chart, System.Windows.Rect bounds, System.Windows.Controls.ContentPresenter presenter) { return default; }
    }
}
