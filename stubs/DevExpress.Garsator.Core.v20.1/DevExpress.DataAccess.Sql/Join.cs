// Stand-in for the control suite's join (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class Join {
        public bool KeyColumns { get; set; }
        public object Nested { get; set; }
        public object Parent { get; set; }
        public DevExpress.Xpo.DB.JoinType Type { get; set; }
        public static object EqualityComparer { get; set; }
    }
}
