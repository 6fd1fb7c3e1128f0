// Stand-in for the control suite's DX image info (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class DXImageInfo {
    }
}
