// Stand-in for the control suite's shape image service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    /// <summary>
    /// Declares image rendering within given bounds for a shape, a group shape or a picture, with
    /// one overload for each.
    /// </summary>
    public interface IShapeImageService {
        DevExpress.XtraSpreadsheet.Model.ImageResult GetImage(DevExpress.XtraSpreadsheet.Model.ModelShapeBase shape, System.Drawing.Rectangle bounds);
        DevExpress.XtraSpreadsheet.Model.ImageResult GetImage(DevExpress.XtraSpreadsheet.Model.GroupShape shape, System.Drawing.Rectangle bounds);
        DevExpress.XtraSpreadsheet.Model.ImageResult GetImage(DevExpress.XtraSpreadsheet.Model.Picture picture, System.Drawing.Rectangle bounds);
    }
}
