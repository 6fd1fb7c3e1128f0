// Stand-in for the control suite's relation column info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class RelationColumnInfo {
        public RelationColumnInfo() { }
        public RelationColumnInfo(object arg0, object arg1, object arg2) { }
        public string NestedKeyColumn { get; set; }
        public string ParentKeyColumn { get; set; }
        public DevExpress.DataAccess.Sql.ConditionType ConditionOperator { get; set; }
    }
}
