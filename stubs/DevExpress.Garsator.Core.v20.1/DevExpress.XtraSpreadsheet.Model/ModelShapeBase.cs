// Stand-in for the control suite's drawing shape base (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public abstract class ModelShapeBase {
    }
}
