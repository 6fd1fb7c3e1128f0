// Stand-in for the control suite's custom document property type (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum CustomDocumentPropertyType {
        Bool
    }
}
