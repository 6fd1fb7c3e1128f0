// Stand-in for the control suite's picture image service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services {
    public interface IPictureImageService {
        System.Drawing.Image GetImage(DevExpress.XtraSpreadsheet.Model.Picture picture, System.Drawing.Rectangle bounds);
    }
}
