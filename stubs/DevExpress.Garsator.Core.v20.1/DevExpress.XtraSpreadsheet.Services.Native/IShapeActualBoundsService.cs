// Stand-in for the control suite's shape actual bounds service contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Services.Native {
    public interface IShapeActualBoundsService {
        System.Drawing.Rectangle GetActualBounds(DevExpress.XtraSpreadsheet.Model.ModelShapeBase shape, System.Drawing.Rectangle bounds);
        System.Drawing.Rectangle GetActualBounds(DevExpress.XtraSpreadsheet.Model.GroupShape shape, System.Drawing.Rectangle bounds);
        System.Drawing.Rectangle GetActualBounds(DevExpress.XtraSpreadsheet.Model.Picture picture, System.Drawing.Rectangle bounds);
    }
}
