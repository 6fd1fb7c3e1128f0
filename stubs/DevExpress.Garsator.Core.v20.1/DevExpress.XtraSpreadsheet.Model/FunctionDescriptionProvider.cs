// Stand-in for the control suite's function description provider (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public static class FunctionDescriptionProvider {
        public static string GetFunctionDescription(object function, DocumentModel documentModel) { return default; }
    }
}
