// Stand-in for the control suite's sparkline editor builder (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Extensions.Internal {
    public class SparklineEditBuilder {
        public DevExpress.Garsator.Editors.SparklineEdit Build(System.Func<DevExpress.Garsator.Editors.SparklineEdit> createEdit, DevExpress.XtraSpreadsheet.Model.SparklineGroup sparklineGroup, DevExpress.XtraSpreadsheet.Model.ModelSparkline sparkline, System.Drawing.Rectangle bounds) { return default; }
    }
}
