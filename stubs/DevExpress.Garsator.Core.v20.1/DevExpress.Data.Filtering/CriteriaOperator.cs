// Stand-in for the control suite's filter criteria (absent framework).
namespace DevExpress.Data.Filtering {
    public class CriteriaOperator {
        public static CriteriaOperator Parse(object arg0) { return default; }
        public static object TryParse(object arg0) { return default; }
        public static string ToString(CriteriaOperator criteria) { return default; }
    }
}
