// Stand-in for the control suite's join (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class Join {
        public RelationColumnInfoList KeyColumns { get; set; }
        public Table Nested { get; set; }
        public Table Parent { get; set; }
        public DevExpress.Xpo.DB.JoinType Type { get; set; }
        public static System.Collections.Generic.IEqualityComparer<Join> EqualityComparer { get; set; }
    }
}
