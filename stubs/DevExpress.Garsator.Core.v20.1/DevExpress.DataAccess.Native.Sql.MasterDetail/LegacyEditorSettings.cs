// Stand-in for the control suite's legacy editor settings (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class LegacyEditorSettings {
    }
}
