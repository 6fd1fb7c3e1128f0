// Stand-in for the control suite's legacy editor settings (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class LegacyEditorSettings {
        public LegacyEditorMode Mode { get; set; }
        public string Name { get; set; }
        public static DevExpress.DataAccess.Native.Sql.MasterDetail.LegacyEditorSettings Default { get; set; }
    }
}
