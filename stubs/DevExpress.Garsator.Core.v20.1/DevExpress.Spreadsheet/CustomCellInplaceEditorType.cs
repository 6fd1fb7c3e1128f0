// Stand-in for the control suite's custom cell in-place editor type (absent framework).
namespace DevExpress.Spreadsheet {
    public enum CustomCellInplaceEditorType {
    }
}
