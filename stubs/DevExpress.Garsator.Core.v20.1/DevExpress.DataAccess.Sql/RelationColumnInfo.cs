// Stand-in for the control suite's relation column info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class RelationColumnInfo {
        public bool NestedKeyColumn { get; set; }
        public bool ParentKeyColumn { get; set; }
        public object ConditionOperator { get; set; }
    }
}
