// Stand-in for the control suite's table style preview info (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class TableStyleViewInfo : ITableStyleViewInfo {
        public TableStyleViewInfo(DocumentModel documentModel, string styleName) {
        }
    }
}
