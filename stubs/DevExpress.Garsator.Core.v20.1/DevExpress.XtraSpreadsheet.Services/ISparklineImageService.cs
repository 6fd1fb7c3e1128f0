// Stand-in for the control suite's sparkline image service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public interface ISparklineImageService {
        DevExpress.Emf.EmfImageResult GetImage(DevExpress.XtraSpreadsheet.Model.SparklineGroup sparklineGroup, DevExpress.XtraSpreadsheet.Model.ModelSparkline sparkline, System.Drawing.Rectangle bounds, DevExpress.Office.Layout.DocumentLayoutUnitConverter layoutUnitConverter);
    }
}
