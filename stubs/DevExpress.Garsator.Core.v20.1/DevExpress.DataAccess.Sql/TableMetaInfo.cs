// Stand-in for the control suite's table meta info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class TableMetaInfo {
    }
}
