// Stand-in for the control suite's filter criteria (absent framework).
namespace DevExpress.Data.Filtering {
    public class CriteriaOperator {
        public static object Parse(object arg0) { return default; }
        public static object TryParse(object arg0) { return default; }
    }
}
