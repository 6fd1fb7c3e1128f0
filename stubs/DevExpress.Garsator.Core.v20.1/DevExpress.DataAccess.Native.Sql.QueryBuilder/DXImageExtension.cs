// Stand-in for the control suite's DX image extension (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class DXImageExtension {
        public object Image { get; set; }
        public object ProvideValue(object arg0) { return default; }
    }
}
