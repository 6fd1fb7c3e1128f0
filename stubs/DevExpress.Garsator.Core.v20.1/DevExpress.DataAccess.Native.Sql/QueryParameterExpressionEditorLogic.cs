// Stand-in for the control suite's query parameter expression editor logic (absent framework).
namespace DevExpress.DataAccess.Native.Sql {
    public class QueryParameterExpressionEditorLogic : DevExpress.Data.ExpressionEditor.ExpressionEditorLogic {
        public QueryParameterExpressionEditorLogic() { }
        public QueryParameterExpressionEditorLogic(object arg0, object arg1, object arg2) { }
    }
}
