// Stand-in for the control suite's parameter expression evaluator (absent framework).
using System.Collections.Generic;
using DevExpress.Data;
namespace DevExpress.DataAccess.Native.Sql {
    public static class ParametersEvaluator {
        public static object EvaluateExpression(Expression expression, IEnumerable<IParameter> parameters) { return default; }
    }
}
