// Stand-in for the control suite's relation column info list (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class RelationColumnInfoList {
        public void Add(object arg0) { }
    }
}
