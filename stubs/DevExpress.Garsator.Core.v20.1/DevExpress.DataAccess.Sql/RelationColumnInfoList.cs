// Stand-in for the control suite's relation column info list (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class RelationColumnInfoList : System.Collections.Generic.List<RelationColumnInfo> {
    }
}
