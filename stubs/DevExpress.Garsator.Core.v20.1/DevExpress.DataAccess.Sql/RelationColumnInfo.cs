// Stand-in for the control suite's relation column info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class RelationColumnInfo {
    }
}
