// Stand-in for the control suite's legacy editor settings (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class LegacyEditorSettings {
        public bool Mode { get; set; }
        public bool Name { get; set; }
        public static DevExpress.DataAccess.Native.Sql.MasterDetail.LegacyEditorSettings Default { get; set; }
    }
}
