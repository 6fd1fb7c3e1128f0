// Stand-in for the control suite's pivot table style preview info (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PivotStyleViewInfo : ITableStyleViewInfo {
        public PivotStyleViewInfo(DocumentModel documentModel, string styleName) {
        }
    }
}
