// Stand-in for the control suite's chart image service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public interface IChartImageService {
        DevExpress.Emf.EmfImageResult GetImage(DevExpress.XtraSpreadsheet.Model.Chart chart, System.Drawing.Rectangle bounds);
    }
}
